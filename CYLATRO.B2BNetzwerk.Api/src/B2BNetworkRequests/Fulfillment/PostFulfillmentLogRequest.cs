/*
 * Sends a batch of FulfillmentWawiLog entries to the fulfillment service's log resource as one
 * JSON-serialized POST body. It returns the typed PostFulfillmentLogResponse once the synchronous
 * ExecuteContent call completes.
 */
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um Fehlerlogs zu übermitteln, die in Wawi entstehen
    /// </summary>
    public class PostFulfillmentLogRequest : B2BNetworkBaseRequest
    {
        #region Constructor Definitions

        public PostFulfillmentLogRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        /// <summary>
        /// Übermittelt die Logs bei JFC
        /// </summary>
        /// <param name="fulfillmentLog"></param>
        /// <returns></returns>
        public PostFulfillmentLogResponse PostLog(List<FulfillmentWawiLog> fulfillmentLog)
        {
            this.Method = Method.POST;
            this.Resource = "log";
            // The entire list becomes one JSON body, so several log entries go out in a single
            // POST. Method and Resource are set on this same request object beforehand.
            this.AddJsonBody(fulfillmentLog);
            var result = this.ExecuteContent<PostFulfillmentLogResponse>();

            return result;
        }
    }
}
