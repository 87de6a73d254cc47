/*
 * Fetches the details of a single fulfillment product with a GET to products/{jfpid}. The
 * placeholder is filled from the given id, and the typed response from the base class is awaited.
 */
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um die Produktdetails bei JFC zu erfragen
    /// </summary>
    public class GetProductRequest : B2BNetworkBaseRequest
    {
        #region Constructor Definitions

        public GetProductRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        /// <summary>
        /// Liefert die Produktdetails des Produkts.
        /// </summary>
        /// <param name="jfpid"></param>
        /// <returns></returns>
        public async Task<GetFulfillmentProductResponse> GetProduct(string jfpid)
        {
            this.Method = Method.GET;
            this.Resource = "products/{jfpid}";
            // The first argument repeats the placeholder name from the resource without braces;
            // the jfpid value is what is placed in the path.
            this.AddUrlSegment("jfpid", jfpid);
            var response = await this.ExecuteContentAsync<GetFulfillmentProductResponse>();
            return response;
        }
    }
}
