/*
 * Response that reports the outcome of an outbound deletion as an OutboundResult, including its
 * per-position results.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class DeleteOutboundResponse : ResponseBase
    {
        [DataMember]
        public OutboundResult OutboundResult { get; set; }
    }
}
