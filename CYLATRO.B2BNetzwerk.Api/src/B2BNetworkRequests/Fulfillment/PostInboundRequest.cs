using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// Post request to create an inbound order.
    /// </summary>
    public class PostInboundRequest : B2BNetworkBaseRequest
    {
        public PostInboundRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        /// <summary>
        /// Post inbound order.
        /// </summary>
        /// <param name="inbound">Inbound order to create.</param>
        /// <returns></returns>
        public async Task<PostFulfillmentSupplierOrderResponse> PostInboundOrder(InboundDto inbound)
        {
            Method = Method.POST;
            // The resource has no placeholders, so nothing is added with AddUrlSegment.
            Resource = "inbounds";

            AddJsonBody(inbound);
            // Sends one inbound as a JSON object to "inbounds". For several inbounds in one call,
            // PostInboundListRequest posts to "inbounds/list".
            var result = await ExecuteContentAsync<PostFulfillmentSupplierOrderResponse>();
            return result;
        }
    }
}
