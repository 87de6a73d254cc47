using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um die Händlerdaten und Versandprofileinstellungen bei JFC zu Löschen
    /// </summary>
    public class DeleteSupplierRequest : B2BNetworkBaseRequest
    {
        #region Constructor Definitions

        public DeleteSupplierRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        /// <summary>
        /// Löscht einen Händler bei JFC
        /// </summary>
        /// <param name="merchantId"></param>
        /// <returns></returns>
        public async Task<RemoveAuthorisationResponse> RemoveAuthorisation(string merchantId)
        {
            // The merchant id becomes the only path segment, so a null or empty id leaves no
            // merchant to target.
            this.Method = Method.DELETE;
            this.Resource = "authorisations/{merchantId}";
            this.AddUrlSegment("merchantId", merchantId);
            // This call is awaited, unlike the synchronous delete and post requests in this
            // folder.
            var result = await this.ExecuteContentAsync<RemoveAuthorisationResponse>();

            return result;
        }
    }
}
