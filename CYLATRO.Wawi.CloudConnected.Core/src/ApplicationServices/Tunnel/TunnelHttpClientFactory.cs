/*
 * Adapts a delegate to IHttpClientFactory so tunnel code gets its HttpClient instances from
 * whatever function the caller supplies.
 */
using System;
using System.Net.Http;
using CYLATRO.Shared.Extensions;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tunnel
{
    internal class TunnelHttpClientFactory : IHttpClientFactory
    {
        private readonly Func<HttpClient> _httpClientFactory;

        public TunnelHttpClientFactory(Func<HttpClient> httpClientFactory)
        {
            httpClientFactory.ArgumentNotNull(nameof(httpClientFactory));

            this._httpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// The requested name is ignored; every call runs the delegate, so any client reuse depends
        /// on it.
        /// </summary>
        public HttpClient CreateClient(string name)
        {
            return this._httpClientFactory();
        }
    }
}
