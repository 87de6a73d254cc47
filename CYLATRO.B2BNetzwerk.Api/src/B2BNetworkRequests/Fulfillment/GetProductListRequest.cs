/*
 * Looks up fulfillment products with GET requests, either by a list of product ids or by search
 * values for one merchant, and returns the parsed response. Both methods first set the HTTP method
 * and resource on this request object. They then attach their values and await ExecuteContentAsync
 * from the base class for the typed result.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um Produktdetails bei JFC zu erfragen
    /// </summary>
    public class GetProductListRequest : B2BNetworkBaseRequest
    {
        #region Constructor Definitions

        public GetProductListRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        /// <summary>
        /// Ruft eine Liste mit Produktdetails ab.
        /// </summary>
        /// <param name="jfpidList"></param>
        /// <returns></returns>
        public async Task<GetFulfillmentProductListResponse> GetProductList(string[] jfpidList)
        {
            this.Method = Method.GET;
            this.Resource = $"products/list";
            // Each id goes to AddParameter under the same name jfpid, so the request carries one
            // entry per id. An empty array adds none, and a null array makes the foreach throw
            // NullReferenceException.
            foreach (var pid in jfpidList)
            {
                this.AddParameter("jfpid", pid);
            }
            var response = await this.ExecuteContentAsync<GetFulfillmentProductListResponse>();
            return response;
        }

        /// <summary>
        /// Ruft eine Liste mit Produktdetails ab.
        /// </summary>
        /// <param name="merchantId"></param>
        /// <param name="merchantSku"></param>
        /// <param name="ean"></param>
        /// <param name="han"></param>
        /// <param name="asin"></param>
        /// <param name="isbn"></param>
        /// <param name="un"></param>
        /// <returns></returns>
        public async Task<GetFulfillmentProductListResponse> SearchProductList(string merchantId, string merchantSku = null, string ean = null, string han = null, string asin = null, string isbn = null, string un = null)
        {
            this.Method = Method.GET;

            // The query string is written into the resource by hand; each value is escaped
            // before it is inserted.
            var searchParams = "products/search/{merchantId}?";
            var resourceParams = "";
            // A non-empty merchantSku takes precedence: it alone becomes the query, and han, asin,
            // isbn, un and ean are ignored. For example, sku "A 1" is escaped to sku=A%201.
            if (!string.IsNullOrEmpty(merchantSku))
            {
                resourceParams = $"sku={Uri.EscapeDataString(merchantSku)}";
            }
            else
            {
                // Without a sku, the remaining values are appended in the fixed order han, asin,
                // isbn, un, ean. Each is followed by an ampersand except ean, so han=H1 and
                // ean=4001 give the query han=H1&ean=4001.
                if (!string.IsNullOrEmpty(han))
                {
                    resourceParams += $"han={Uri.EscapeDataString(han)}&";
                }
                if (!string.IsNullOrEmpty(asin))
                {
                    resourceParams += $"asin={Uri.EscapeDataString(asin)}&";
                }
                if (!string.IsNullOrEmpty(isbn))
                {
                    resourceParams += $"isbn={Uri.EscapeDataString(isbn)}&";
                }
                if (!string.IsNullOrEmpty(un))
                {
                    resourceParams += $"un={Uri.EscapeDataString(un)}&";
                }
                if (!string.IsNullOrEmpty(ean))
                {
                    resourceParams += $"ean={Uri.EscapeDataString(ean)}";
                }
            }

            // The {merchantId} placeholder stays in the resource so that AddUrlSegment can fill it
            // from merchantId.
            this.Resource = $"{searchParams}{resourceParams}";

            this.AddUrlSegment("merchantId", merchantId);
            var response = await this.ExecuteContentAsync<GetFulfillmentProductListResponse>();
            return response;
        }
    }
}
