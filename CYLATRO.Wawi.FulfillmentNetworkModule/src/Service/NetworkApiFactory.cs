/*
 * Hands out one IFulfillmentNetworkApi kept in a static field, shared by all factories. The first
 * factory built while the field is null creates the client and becomes its owner; later factories
 * only reuse it. Only the owner's Dispose runs the BeforeDespose callback and clears the field, so
 * the next factory created afterwards builds a new client.
 */
using System;
using CYLATRO.B2BNetzwerk.Api.FulFillmentClient;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;

namespace CYLATRO.Wawi.FulfillmentNetworkModule.Service
{
    /// <summary>
    /// Fabrik-Pattern für die API zu erstellen.
    /// Es wird pro Session immer nur eine API-Instanz erzeugt.
    /// </summary>
    public class NetworkApiFactory : IDisposable
    {
        /// <summary>
        /// True only for the factory that created the shared client; it decides whether Dispose may
        /// clear it.
        /// </summary>
        private readonly bool _createdApi;
        public static IFulfillmentNetworkApi FulfillmentNetworkApi;

        public NetworkApiFactory(string apiToken, Version wawiVersion, BenutzerKey benutzerKey, FirmaKey benutzerFirmaKey, string testClientIp = null)
        {
            if (FulfillmentNetworkApi == null)
            {
                FulfillmentNetworkApi = new FulfillmentNetworkApi(apiToken, wawiVersion, benutzerKey, benutzerFirmaKey, testClientIp);
                _createdApi = true;
            }
            else
            {                
                _createdApi = false;
            }
        }

        public IFulfillmentNetworkApi NetworkApi
        {
            get { return FulfillmentNetworkApi; }
        }
        
        public Action<IFulfillmentNetworkApi> BeforeDespose;

        public void Dispose()
        {
            if (_createdApi)
            {
                if (BeforeDespose != null)
                {
                    BeforeDespose(FulfillmentNetworkApi);
                }
                FulfillmentNetworkApi = null;
            }
        }
    }
}
