namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>The buyer of an eBay order: eBay's token for them, their user name, e-mail and site.</summary>
    public class OrderBuyerModel
    {
        public string EiasToken { get; set; } = string.Empty;

        public string EbayUserName { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;

        public string Site { get; set; } = string.Empty;
    }
}
