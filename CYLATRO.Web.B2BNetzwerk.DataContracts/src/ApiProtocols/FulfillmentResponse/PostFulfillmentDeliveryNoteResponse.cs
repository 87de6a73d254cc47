/*
 * Response that lists the keys of submitted delivery notes; no constructor creates the list, so it
 * is null until assigned.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

    [DataContract]
    public class PostFulfillmentDeliveryNoteResponse : ResponseBase
    {
        [DataMember]
        public List<FulfillmentDeliveryKey> DeliveryNotesSubmitted { get; set; }
    }
}
