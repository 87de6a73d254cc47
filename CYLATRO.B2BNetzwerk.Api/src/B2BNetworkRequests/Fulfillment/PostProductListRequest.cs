/*
 * Uploads a batch of products in one synchronous POST to "products/list", sending the sequence as
 * a single JSON body and returning the base's typed response.
 */
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    public class PostProductListRequest : B2BNetworkBaseRequest
    {
        public PostProductListRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        public AddFulfillmentProductsResponse PostProdcutList(IEnumerable<ProductDto> products)
        {
            Method = Method.POST;
            Resource = "products/list";

            AddJsonBody(products);
            // ExecuteContent blocks the calling thread until the call returns.
            var response = ExecuteContent<AddFulfillmentProductsResponse>();

            return response;
        }
    }
}
