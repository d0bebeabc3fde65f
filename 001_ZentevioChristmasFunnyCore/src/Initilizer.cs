/*
 * Copies the bundled Data/funny.sdf into isolated storage when it is not there yet, so that
 * FunnyDataProvider's isostore connection has a database to open. Later runs keep the existing
 * copy and the favorites saved in it.
 */
using System.Windows;
using System.IO.IsolatedStorage;
using Zentevio.Christmas.Framework.Phone;
using Zentevio.Christmas.Framework.Utils;
using Zentevio.Christmas.Funny.Core.DataStore;

namespace Zentevio.Christmas.Funny.Core
{
    public static class Initilizer
    {
        private static readonly string dbFile = "funny.sdf";
        public static void InitLocalDB()
        {
            if (!IsolatedStorageFileUtils.FileExists(dbFile))
            {
                IsolatedStorageFileUtils.WriteTo(LocalFileUtils.ReadBytes("Data/" + dbFile), "text/plain", dbFile);
            }
            
        }
    }
}
