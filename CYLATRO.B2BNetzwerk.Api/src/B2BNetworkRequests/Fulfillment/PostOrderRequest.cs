/*
 * Creates one outbound order through a POST to the "outbounds" resource. PostOrder sets method and
 * resource on the base request, attaches the order as JSON and awaits the base's execute call for
 * a PostOutboundResponse.
 */
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// Post request to create an order.
    /// </summary>
    public class PostOrderRequest : B2BNetworkBaseRequest
    {
        public PostOrderRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        /// <summary>
        /// Post order.
        /// </summary>
        /// <param name="order">Order to create.</param>
        /// <returns></returns>
        public async Task<PostOutboundResponse> PostOrder(OutboundDto order)
        {
            // Method and resource are set before the body, and the execute call comes last.
            Method = Method.POST;
            Resource = "outbounds";

            AddJsonBody(order);
            var result = await ExecuteContentAsync<PostOutboundResponse>();
            return result;
        }
    }
}
