namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>The eBay service's answer to sent offers: only its messages.</summary>
    public class EbayNegotiationSendOfferListResponse : EbayResponse
    {
    }
}
