/*
 * Sends a list of stock updates to the fulfillment API's "stock" resource in one POST.
 * PostStockListPerSupplier sets method and resource on the base request, attaches the list as JSON
 * and awaits the base's execute call, returning its typed stock update response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// Post request to create a stock update.
    /// </summary>
    public class PostStockUpdateRequest : B2BNetworkBaseRequest
    {
        public PostStockUpdateRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        /// <summary>
        /// Post stock update.
        /// </summary>
        /// <param name="stockList">Stock update to create.</param>
        /// <returns></returns>
        public async Task<PostFulfillmentStockUpdateResponse> PostStockListPerSupplier(List<StockUpdate> stockList)
        {
            Method = Method.POST;
            Resource = "stock";

            // All updates go in one JSON array body, so one call carries the whole list.
            AddJsonBody(stockList);
            var result = await ExecuteContentAsync<PostFulfillmentStockUpdateResponse>();
            return result;
        }
    }
}
