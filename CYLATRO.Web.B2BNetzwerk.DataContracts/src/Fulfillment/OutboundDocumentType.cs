namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    /// <summary>
    /// Enum containing possible types of documents which can be linked to a fulfillment outbound.
    /// </summary>
    public enum OutboundDocumentType
    {
        /// <summary>
        /// Custom is 0, so an unset document type reads as Custom rather than as a delivery note or
        /// invoice.
        /// </summary>
        Custom,
        DeliveryNote,
        Invoice
    }
}
