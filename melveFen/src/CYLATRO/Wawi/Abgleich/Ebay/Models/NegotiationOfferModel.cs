namespace CYLATRO.Wawi.Abgleich.Ebay.Models
{
    /// <summary>An offer to the interested buyers of a listing, as it goes to the eBay service (field names chosen).</summary>
    public class NegotiationOfferModel
    {
        public string ItemId { get; set; }

        public int SiteId { get; set; }

        public decimal DiscountPercentage { get; set; }

        public string Message { get; set; }
    }
}
