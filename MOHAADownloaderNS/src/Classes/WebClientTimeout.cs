using System;
using System.Net;

namespace MOHAADownloaderNS.Classes
{
    /// <summary>
    /// A WebClient whose requests time out after the given milliseconds.
    /// </summary>
    public class WebClientTimeout : WebClient
    {
        private int timeout;

        public WebClientTimeout(int timeout)
        {
            this.timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = timeout;
            return request;
        }
    }
}
