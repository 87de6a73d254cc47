using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Draderio.Core
{
    /// <summary>
    /// What a client needs to reach the API: server, optional HttpClient, token provider, user agent
    /// and headers sent with every request.
    /// </summary>
    public class ClientConfiguration
    {
        public string ServerUrl { get; set; }

        public HttpClient HttpClient { get; set; }

        public Func<Task<string>> AccessTokenProvider { get; set; }

        public string UserAgent { get; set; }

        public IDictionary<string, string> CustomHeaders { get; set; }
    }
}
