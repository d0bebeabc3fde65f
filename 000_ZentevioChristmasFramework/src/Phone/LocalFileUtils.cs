using System;
using System.IO;

namespace Zentevio.Christmas.Framework.Phone
{
    /// <summary>
    /// Files shipped with the app, named relative to the app's folder.
    /// </summary>
    public static class LocalFileUtils
    {
        public static byte[] ReadBytes(string path)
        {
            return File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, path));
        }
    }
}
