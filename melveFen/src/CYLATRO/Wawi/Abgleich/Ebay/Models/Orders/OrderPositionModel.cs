using System;

namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Orders
{
    /// <summary>A position (sale) of an eBay order: the listing and transaction, its site, title, SKU, quantity, price and variation.</summary>
    public class OrderPositionModel
    {
        public string EbayItemID { get; set; } = string.Empty;

        public string EbayTransactionID { get; set; } = string.Empty;

        public string EbaySiteID { get; set; } = "0";

        public string Title { get; set; } = string.Empty;

        public string SKU { get; set; } = string.Empty;

        public int Quantity { get; set; }

        public OrderPriceModel Price { get; set; } = new OrderPriceModel();

        public OrderVariationModel Variation { get; set; } = new OrderVariationModel();

        public DateTime EbayCreatedAt { get; set; }
    }
}
