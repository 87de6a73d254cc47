/*
 * Sends delivery note data to the fulfillment service in one POST to deliverynotes/list. The whole
 * list of DeliveryNoteDto objects is serialized as the JSON body, and the parsed response is
 * returned synchronously.
 */
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests.Fulfillment
{
    /// <summary>
    /// REST-Anfrage, um Lieferscheininformationen bei JFC zu aktualisieren
    /// </summary>
    public class PostFulfillmentDeliveryNoteRequest : B2BNetworkBaseRequest
    {
        #region Constructor Definitions

        public PostFulfillmentDeliveryNoteRequest(IB2BNetworkWebApi2Client restClient)
            : base(restClient)
        {
        }

        #endregion

        /// <summary>
        /// Übermittelt die Lieferscheine
        /// </summary>
        /// <param name="deliveryNotes"></param>
        /// <returns></returns>
        public PostFulfillmentDeliveryNoteResponse PostDeliveryNote(List<DeliveryNoteDto> deliveryNotes)
        {
            this.Method = Method.POST;
            this.Resource = "deliverynotes/list";
            // The list is sent as a single body rather than one request per note, so all notes in
            // it go out together. The call returns only after ExecuteContent has finished.
            this.AddJsonBody(deliveryNotes);
            var result = this.ExecuteContent<PostFulfillmentDeliveryNoteResponse>();

            return result;
        }
    }
}
