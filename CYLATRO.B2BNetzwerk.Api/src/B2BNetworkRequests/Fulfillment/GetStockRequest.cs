using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um den Bestand eines Produkts bei JFC zu erfragen
    /// </summary>
    public class GetStockRequest : B2BNetworkBaseRequest
    {
        #region Constructor Definitions

        public GetStockRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        /// <summary>
        /// Liefert den Bestand des Produkts.
        /// </summary>
        /// <param name="jfpid"></param>
        /// <returns></returns>
        public async Task<GetFulfillmentStockResponse> GetStock(string jfpid)
        {
            // Stock is queried per product id through a single path segment, mirroring the product
            // detail request.
            this.Method = Method.GET;
            this.Resource = "stock/{jfpid}";
            // No validation happens here; an empty id still produces a request.
            this.AddUrlSegment("jfpid", jfpid);
            var response = await this.ExecuteContentAsync<GetFulfillmentStockResponse>();
            return response;
        }
    }
}
