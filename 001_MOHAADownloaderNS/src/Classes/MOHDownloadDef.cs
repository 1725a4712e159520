using System;
using System.Collections.Generic;

namespace MOHAADownloaderNS.Classes
{
    /// <summary>
    /// One package of downloads.txt: its download URL and files for each game.
    /// </summary>
    public class MOHDownloadDef
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string InfoURL { get; set; }
        public string MOHAADownloadURL { get; set; }
        public string MOHSHDownloadURL { get; set; }
        public string MOHBTDownloadURL { get; set; }
        public List<MOHAAFile> MOHAAFiles { get; set; }
        public List<MOHSHFile> MOHSHFiles { get; set; }
        public List<MOHBTFile> MOHBTFiles { get; set; }
    }
}
