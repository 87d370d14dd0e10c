using System;
using System.IO;

namespace GARRIVAN.Adb
{
    public class UnixPath
    {
        /// <summary>
        /// Combines all path components into a unix-style file path, separated by slashes.
        /// </summary>
        /// <param name="paths">Strings containing combinable path parts</param>
        /// <returns>Combined path using slashes</returns>
        public static string Combine(params string[] paths)
        {
            // Path.Combine uses backslashes on Windows; device paths need forward slashes.
            return Path.Combine(paths).Replace("\\", "/");
        }
    }
}
