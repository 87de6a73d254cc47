namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class PostOutboundDocumentResponse : ResponseBase
    {
        /// <summary>
        /// The outbound status, serialized so the receiver gets it.
        /// </summary>
        [DataMember]
        public OutboundStatus OutboundStatus { get; set; }
    }
}
