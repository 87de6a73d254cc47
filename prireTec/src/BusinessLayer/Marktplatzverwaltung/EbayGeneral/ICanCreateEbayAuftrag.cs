using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral
{
    /// <summary>
    /// An eBay sale (a row of ebay_transaction) that the order creation turns into a position of a Wawi order: the sale
    /// of the order lists and the sale record alike. Its values are the sale's columns as the first commit's order
    /// import writes them.
    /// </summary>
    public interface ICanCreateEbayAuftrag
    {
        /// <summary>The sale (ebay_transaction.kTransaction).</summary>
        int kTransaction { get; }

        int kBuyer { get; }

        /// <summary>The Wawi's order of the sale, 0 while it has none.</summary>
        int kBestellung { get; }

        /// <summary>The eBay marketplace of the sale (SiteID).</summary>
        int SiteId { get; }

        /// <summary>When the buyer bought (CreateDate).</summary>
        DateTime? CreateDate { get; }

        string ItemId { get; }

        string TransactionId { get; }

        /// <summary>The listing's title.</summary>
        string Title { get; }

        /// <summary>Whether the buyer completed eBay's checkout (nCheckout).</summary>
        bool CheckOut { get; }

        /// <summary>The sold variation's combination, 0 without variations.</summary>
        int kEigenschaftKombi { get; }

        string Sku { get; }

        string VariationTitle { get; }

        /// <summary>The gross price of one piece.</summary>
        decimal TransactionPrice { get; }

        int QuantityPurchased { get; }

        /// <summary>The shipping service the buyer chose (SSS_ShippingService).</summary>
        string SSS_ShippingService { get; }

        decimal SSS_ShippingServiceCost { get; }

        /// <summary>The shipping cost of each further piece or sale sent together.</summary>
        decimal SSS_ShippingServiceAdditionalCost { get; }
    }
}
