/*
 * Response that returns the outbound's status object after a status change, alongside the shared
 * ResponseBase result fields.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class ChangeOutboundStatusResponse : ResponseBase
    {
        [DataMember]
        public OutboundStatus OutboundStatus { get; set; }
    }
}
