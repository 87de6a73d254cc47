/*
 * Creates a fulfillment warehouse for one fulfillment user through a POST to the API. PostMessage
 * fills the user ID into the resource path, attaches the warehouse as JSON and awaits the base's
 * execute call, returning its warehouse response.
 */
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// Post fulfillment warehouse request.
    /// </summary>
    public class PostMessageRequest : B2BNetworkBaseRequest
    {
        public PostMessageRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        /// <summary>
        /// Post Fulfillment Warehouse.
        /// </summary>
        /// <param name="fulfillmentUserId">Current fulfillment user ID.</param>
        /// <param name="fulfillmentWarehouse">Current fulfillment warehouse to create.</param>
        public async Task<PostFulfillmentWarehouseResponse> PostMessage(string fulfillmentUserId, FulfillmentWarehouseDto fulfillmentWarehouse)
        {
            Method = Method.POST;
            Resource = "warehouse/{fulfillmentUserId}";

            // nameof gives "fulfillmentUserId", the exact placeholder in Resource, so an ID of
            // "42" yields "warehouse/42"; renaming the parameter means renaming the placeholder
            // too.
            AddUrlSegment(nameof(fulfillmentUserId), fulfillmentUserId);
            AddJsonBody(fulfillmentWarehouse);
            var result = await ExecuteContentAsync<PostFulfillmentWarehouseResponse>();
            return result;
        }
    }
}
