namespace CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Persistence.Entities.Orders
{
    /// <summary>A package (tVersand) of the order that an eBay sale (listing and transaction) became.</summary>
    public class EbayTransactionVersandEntity
    {
        public string ItemId { get; set; }

        public string TransactionId { get; set; }

        public int VersandId { get; set; }
    }
}
