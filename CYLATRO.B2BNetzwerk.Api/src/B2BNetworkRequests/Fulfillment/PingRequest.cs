/*
 * Checks whether the fulfillment service responds by sending a parameterless GET to the ping
 * resource and returning the parsed PingResponse.
 */
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um die Verfügbarkeit des JFC-Service zu prüfen
    /// </summary>
    public class PingRequest : B2BNetworkBaseRequest
    {
       #region Constructor Definitions

        public PingRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        public PingResponse Ping()
        {
            this.Method = Method.GET;
            this.Resource = "ping";
            // This runs synchronously: the caller gets the PingResponse only after ExecuteContent
            // returns.
            var result = this.ExecuteContent<PingResponse>();

            return result;
        }
    }
}
