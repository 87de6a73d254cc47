/*
 * Sends several inbound orders to the fulfillment API in one POST. PostInboundOrder sets the
 * method and the "inbounds/list" resource on the base request, attaches the list as JSON and
 * awaits the base's execute call, returning its typed response.
 */
using System;
using System.Collections.Generic;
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
    public class PostInboundListRequest : B2BNetworkBaseRequest
    {
        public PostInboundListRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        /// <summary>
        /// Post inbound order.
        /// </summary>
        /// <param name="fulfillmentSupplierOrder">Inbound order to create.</param>
        /// <returns></returns>
        public async Task<PostFulfillmentSupplierOrderResponse> PostInboundOrder(List<InboundDto> fulfillmentSupplierOrder)
        {
            Method = Method.POST;
            Resource = "inbounds/list";

            // The whole list becomes one JSON array body, so all orders travel in a single call.
            AddJsonBody(fulfillmentSupplierOrder);

            var result = await ExecuteContentAsync<PostFulfillmentSupplierOrderResponse>();

            return result;
        }
    }
}
