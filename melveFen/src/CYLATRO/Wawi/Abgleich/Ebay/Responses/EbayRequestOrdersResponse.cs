namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>The eBay service's answer that it fetches the account's orders from eBay for the sync's order import.</summary>
    public class EbayRequestOrdersResponse : EbayResponse
    {
    }
}
