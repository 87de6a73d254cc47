/*
 * Request that carries a text message plus optional fulfillment objects: an outbound, an inbound,
 * a product, a delivery note, a stock history entry and a task response.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentRequest
{
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
    using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;

    [DataContract]
    public class MessageRequest : RequestBase
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public OutboundDto Outbound { get; set; }

        [DataMember]
        public InboundDto Inbound { get; set; }

        [DataMember]
        public ProductDto Product { get; set; }

        [DataMember]
        public DeliveryNoteDto DeliveryNote { get; set; }

        [DataMember]
        public StockHistoryDto StockHistory { get; set; }

        /// <summary>
        /// Embeds a complete response type, so its result, proceed flag, error text and log list
        /// also travel inside this request.
        /// </summary>
        [DataMember]
        public GetTaskResponse Task { get; set; }
    }
}
