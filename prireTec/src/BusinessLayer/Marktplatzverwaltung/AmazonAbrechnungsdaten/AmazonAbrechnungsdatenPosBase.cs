/*
 * Carries one entry of an Amazon settlement as plain settable properties with no logic of its own;
 * its key is an int, and it keeps the settlement's ids beside the entry's order references and
 * amount.
 */
using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten
{
    /// <summary>
    /// A row of the settlement's position list: an entry of an Amazon settlement (pf_amazon_settlementpos).
    /// </summary>
    public class AmazonAbrechnungsdatenPosBase : BusinessBase<int>
    {
        public long kMessageId { get; set; }

        public int kUser { get; set; }

        /// <summary>
        /// Links the entry to its settlement; the position filter holds this id as a string to
        /// choose the entries shown.
        /// </summary>
        public long SettlementID { get; set; }

        /// <summary>
        /// The settlement list's kind filter (BestellTyp Order or Refund) matches against this
        /// value.
        /// </summary>
        public string TransactionType { get; set; }

        public string OrderID { get; set; }

        public string MerchantOrderID { get; set; }

        public string AdjustmentID { get; set; }

        public string ShipmentID { get; set; }

        public string MarketplaceName { get; set; }

        public string AmountType { get; set; }

        public string AmountDescription { get; set; }

        public decimal Amount { get; set; }

        public string FulfillmentID { get; set; }

        public DateTime? PostedDateTime { get; set; }

        public string OrderItemCode { get; set; }

        public string MerchantOrderItemID { get; set; }

        public int? QuantityPurchased { get; set; }

        public string PromotionID { get; set; }

        public string SKU { get; set; }

        /// <summary>
        /// Unlike the settlement's own creation date, this one is not nullable, so it defaults to
        /// DateTime.MinValue when unset.
        /// </summary>
        public DateTime dErstellt { get; set; }
    }
}
