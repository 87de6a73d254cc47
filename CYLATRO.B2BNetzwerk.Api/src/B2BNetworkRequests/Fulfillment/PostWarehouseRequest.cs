/*
 * Registers a fulfillment warehouse for one fulfillment user by POSTing the warehouse DTO as JSON.
 * The user id is placed into the URL path, and the base request executes the call and deserializes
 * the reply.
 */
using RestSharp;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using System;
using System.Threading.Tasks;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// Sending request to register a fulfillment warehouse
    /// </summary>
    public class PostWarehouseRequest : B2BNetworkBaseRequest
    {
        /// <summary>
        /// Instantiates Warehouse-Request
        /// </summary>
        public PostWarehouseRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        public async Task<PostFulfillmentWarehouseResponse> PostWarehose(string fulfillmentUserId, CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.FulfillmentWarehouseDto fulfillmentWarehouse)
        {
            Method = Method.POST;
            // The braces mark a RestSharp URL segment placeholder. It stays literal unless
            // AddUrlSegment supplies a value under exactly this name.
            Resource = "warehouse/{fulfillmentUserId}";
            // Fills the placeholder, so an id of "abc" yields the resource "warehouse/abc".
            AddUrlSegment("fulfillmentUserId", fulfillmentUserId);

            AddJsonBody(fulfillmentWarehouse);

            // Execute request
            return await ExecuteContentAsync<PostFulfillmentWarehouseResponse>();
        }
    }
}
