using System;
using System.IO;
using System.Linq;

namespace MOHAADownloaderNS.Classes
{
    public static class Helpers
    {
        /// <summary>
        /// Strips the characters that cannot stand in a path, such as the trailing null of a
        /// registry string, from the registry's basepath.
        /// </summary>
        public static string stripInvalidCharsFromRegistryStr(string str)
        {
            char[] invalidChars = Path.GetInvalidPathChars();
            return new string(str.Where(c => !invalidChars.Contains(c)).ToArray());
        }
    }
}
