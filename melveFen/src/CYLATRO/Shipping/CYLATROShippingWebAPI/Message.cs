namespace CYLATRO.Shipping.CYLATROShippingWebAPI
{
    /// <summary>
    /// One message of a shipping response, as the shipment log stores it.
    /// </summary>
    public class Message
    {
        public string MessageContent { get; set; }

        public string MessageShort { get; set; }

        public string MessageCode { get; set; }

        public MessageType Type { get; set; }

        public MessageSource Source { get; set; }

        /// <summary>Whether the text is already in the user's language.</summary>
        public bool IsTranslated { get; set; }

        /// <summary>The id of the request that the message answers.</summary>
        public string RequestId { get; set; }
    }
}
