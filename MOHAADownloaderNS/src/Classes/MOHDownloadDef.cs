using System;
using System.Collections.Generic;
using Newtonsoft.Json;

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
        // a game without files has an empty list, also where downloads.txt leaves it out or null
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<MOHAAFile> MOHAAFiles { get; set; } = new List<MOHAAFile>();
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<MOHSHFile> MOHSHFiles { get; set; } = new List<MOHSHFile>();
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<MOHBTFile> MOHBTFiles { get; set; } = new List<MOHBTFile>();
    }
}
