using System;
using System.Net;

namespace GARRIVAN.RalbeNix
{
    /// <summary>
    /// WebClient exposes no timeout, so it is set on each request it creates.
    /// </summary>
    public class DALLAVIKWebClient : WebClient
    {
        private int timeout;
        public int Timeout 
        { 
            get { return timeout; }
            set { timeout = value; }
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest w = base.GetWebRequest(uri);
            // Timeout is in milliseconds; while it is unset (0) the request keeps its own defaults.
            if (Timeout != 0)
            {
                w.Timeout = Timeout;
                ((HttpWebRequest)w).ReadWriteTimeout = this.Timeout;
            }
            // The cast throws for non-HTTP URIs, such as file or ftp.
            return w;
        }
    }
}
