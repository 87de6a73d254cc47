namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

    [DataContract]
    public class PostOutboundDocumentResponse : ResponseBase
    {
        /// <summary>
        /// Has no DataMember, so this status is not serialized and the receiver never gets it.
        /// </summary>
        public OutboundStatus OutboundStatus { get; set; }
    }
}
