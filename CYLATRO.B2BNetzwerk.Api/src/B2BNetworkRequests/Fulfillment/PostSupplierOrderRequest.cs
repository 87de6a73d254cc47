/*
 * Sends a list of inbound order DTOs to the B2B network as one POST to "inbounds/list". It sets
 * the method, resource and JSON body on the shared base request, then executes it and deserializes
 * the reply.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    public class PostSupplierOrderRequest : B2BNetworkBaseRequest
    {
        /// <summary>
        /// Instantiates Supplier-Order-Request
        /// </summary>
        public PostSupplierOrderRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        public async Task<PostFulfillmentSupplierOrderResponse> PostOrderList(System.Collections.Generic.List<CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.InboundDto> orderList)
        {
            Method = Method.POST;
            Resource = "inbounds/list";

            // The whole list goes out as one JSON body, and nothing here rejects a null or empty
            // list.
            AddJsonBody(orderList);

            // Execute request
            return await ExecuteContentAsync<PostFulfillmentSupplierOrderResponse>();
        }
    }
}
