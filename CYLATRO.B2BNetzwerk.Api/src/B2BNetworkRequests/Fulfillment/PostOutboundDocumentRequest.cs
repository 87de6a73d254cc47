/*
 * Posts a document for one outbound, named by its number, to the fulfillment API and returns the
 * typed response; unlike the async request classes here, it calls the synchronous ExecuteContent
 * and blocks the caller until done.
 */
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    public class PostOutboundDocumentRequest : B2BNetworkBaseRequest
    {
        public PostOutboundDocumentRequest(IB2BNetworkWebApi2Client restClient) : base(restClient)
        {
        }

        public PostOutboundDocumentResponse PostDocument(string outboundNumber, OutboundDocumentDto outboundDocument)
        {
            Method = Method.POST;
            Resource = "outbounddocument/{outboundnumber}";

            // The literal lowercase name matches the "{outboundnumber}" placeholder in Resource.
            AddUrlSegment("outboundnumber", outboundNumber);
            AddJsonBody(outboundDocument);
            var result = ExecuteContent<PostOutboundDocumentResponse>();

            return result;
        }
    }
}
