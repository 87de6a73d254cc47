/*
 * Response to posting an outbound that returns its OutboundResult, holding per-position outcomes
 * and the outbound's status.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Attributes;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    [DataContract]
    public class PostOutboundResponse : ResponseBase
    {
        [DataMember]
        public OutboundResult OutboundResult { get; set; }
    }
}
