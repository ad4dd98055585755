using System;
using System.Net;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// A WebClient whose requests give up after <see cref="Timeout" /> milliseconds (the update
    /// search tries several connections at once and takes the first answer).
    /// </summary>
    public class TimeoutWebClient : WebClient
    {
        /// <summary>
        /// Milliseconds until a request fails; 10 seconds unless set.
        /// </summary>
        public int Timeout { get; set; } = 10000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request != null)
                request.Timeout = Timeout;
            return request;
        }
    }
}
