using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um den Versand einer HAN bei JFC zu löschen
    /// </summary>
    public class DeleteOutboundRequest : B2BNetworkBaseRequest
    {
        #region Constructor Definitions

        public DeleteOutboundRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        /// <summary>
        /// Löscht einen Versand bei JFC
        /// </summary>
        /// <param name="outboundNumber"></param>
        /// <returns></returns>
        public DeleteOutboundResponse DeleteOutbound(string outboundNumber)
        {
            // This overload addresses the shipment by its number alone; the other overload scopes
            // it under a merchant. Both return the response synchronously.
            this.Method = Method.DELETE;
            this.Resource = "outbounds/{outboundnumber}";
            this.AddUrlSegment("outboundnumber", outboundNumber);
            var result = this.ExecuteContent<DeleteOutboundResponse>();

            return result;
        }

        /// <summary>
        /// Löscht einen Versand bei JFC
        /// </summary>
        /// <param name="merchantId"></param>
        /// <param name="outboundId"></param>
        /// <returns></returns>
        public DeleteOutboundResponse DeleteOutbound(string merchantId, string outboundId)
        {
            // Here the shipment is addressed by merchant and shipment id, so both segments must be
            // filled or the path keeps a placeholder.
            this.Method = Method.DELETE;
            this.Resource = "outbounds/{merchantId}/{outboundId}";
            this.AddUrlSegment("merchantId", merchantId);
            this.AddUrlSegment("outboundId", outboundId);
            var result = this.ExecuteContent<DeleteOutboundResponse>();

            return result;
        }
    }
}
