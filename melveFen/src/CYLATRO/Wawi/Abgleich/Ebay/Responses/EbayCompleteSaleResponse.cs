namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>
    /// The eBay service's answer to the sales' status: it has taken them; eBay's results per sale are fetched later
    /// (route "completesale/results").
    /// </summary>
    public class EbayCompleteSaleResponse : EbayResponse
    {
    }
}
