using System;

namespace MOHAADownloaderNS.Classes
{
    /// <summary>
    /// A file of a package for Breakthrough, relative to the game folder.
    /// </summary>
    public class MOHBTFile
    {
        public string FileName { get; set; }
        public string RelativeDirectory { get; set; }
        public string MD5Hash { get; set; }
        public bool CreateBackup { get; set; }
    }
}
