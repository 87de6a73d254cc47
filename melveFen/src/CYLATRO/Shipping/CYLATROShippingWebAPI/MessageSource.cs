namespace CYLATRO.Shipping.CYLATROShippingWebAPI
{
    /// <summary>
    /// Who reported a message of a shipping response: the connector (plugin), the carrier, or the Amazon SFP label
    /// service.
    /// </summary>
    public enum MessageSource
    {
        plugin,
        Versanddienstleister,
        AmazonSfp
    }
}
