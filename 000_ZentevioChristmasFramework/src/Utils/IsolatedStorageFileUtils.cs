using System.IO;
using System.IO.IsolatedStorage;

namespace Zentevio.Christmas.Framework.Utils
{
    /// <summary>
    /// Files in the application's isolated store.
    /// </summary>
    public static class IsolatedStorageFileUtils
    {
        public static bool FileExists(string fileName)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                return store.FileExists(fileName);
            }
        }

        /// <summary>
        /// Writes the bytes as they are, replacing any file of that name; contentType names what
        /// they hold.
        /// </summary>
        public static void WriteTo(byte[] bytes, string contentType, string fileName)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.OpenFile(fileName, FileMode.Create, FileAccess.Write))
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
