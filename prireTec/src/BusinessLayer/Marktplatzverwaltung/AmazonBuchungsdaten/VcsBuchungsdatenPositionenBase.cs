/*
 * Holds one position of a VCS document as read from Amazon.tVcs. The bookings list's document row
 * groups such positions by their VAT invoice number, or else by TransactionID, and adds up their
 * TaxInclusivePrice and TaxExclusivePrice into its sums. The history rows inherit every property
 * here, so a change to this class also changes the history list's columns.
 */
using System;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// A position of a VCS document (Amazon.tVcs): one transaction item of the VCS data the Amazon sync fetches, with its
    /// prices and taxes; the columns are named after the properties, the first prices with "f" and the times with "d".
    /// </summary>
    public class VcsBuchungsdatenPositionenBase
    {
        public string OrderID { get; set; }

        public DateTime? OrderDate { get; set; }

        public DateTime? ShipmentDate { get; set; }

        /// <summary>
        /// When the document has no VAT invoice number, this value is its identifier, which the
        /// positions filter matches together with the account.
        /// </summary>
        public string TransactionID { get; set; }

        public string SKU { get; set; }

        public string ASIN { get; set; }

        public int Quantity { get; set; }

        /// <summary>
        /// Added up over the document's positions into the row's SummeBrutto, just as
        /// TaxExclusivePrice is added into SummeNetto.
        /// </summary>
        public decimal TaxInclusivePrice { get; set; }

        public decimal TaxExclusivePrice { get; set; }

        public decimal ShippingTaxInclusivePrice { get; set; }

        public decimal ShippingTaxExclusivePrice { get; set; }

        public decimal GiftwrapTaxInclusivePrice { get; set; }

        public decimal GiftwrapTaxExclusivePrice { get; set; }

        public decimal TaxRate { get; set; }

        public string Currency { get; set; }

        public decimal OURPRICETaxInclusiveSellingPrice { get; set; }

        public decimal OURPRICETaxAmount { get; set; }

        public decimal OURPRICETaxExclusiveSellingPrice { get; set; }

        public decimal OURPRICETaxInclusivePromoAmount { get; set; }

        public decimal OURPRICETaxAmountPromo { get; set; }

        public decimal OURPRICETaxExclusivePromoAmount { get; set; }

        public decimal SHIPPINGTaxInclusiveSellingPrice { get; set; }

        public decimal SHIPPINGTaxAmount { get; set; }

        public decimal SHIPPINGTaxExclusiveSellingPrice { get; set; }

        public decimal SHIPPINGTaxInclusivePromoAmount { get; set; }

        public decimal SHIPPINGTaxAmountPromo { get; set; }

        public decimal SHIPPINGTaxExclusivePromoAmount { get; set; }

        public decimal GIFTWRAPTaxInclusiveSellingPrice { get; set; }

        public decimal GIFTWRAPTaxAmount { get; set; }

        public decimal GIFTWRAPTaxExclusiveSellingPrice { get; set; }

        public decimal GIFTWRAPTaxInclusivePromoAmount { get; set; }

        public decimal GIFTWRAPTaxAmountPromo { get; set; }

        public decimal GIFTWRAPTaxExclusivePromoAmount { get; set; }

        public decimal ConvertedTaxAmount { get; set; }

        public DateTime ErstelltUtc { get; set; }

        public DateTime AktualisiertUtc { get; set; }

        public DateTime? StatusAktualisiertUtc { get; set; }

        /// <summary>
        /// Null while the position is unprocessed; the document row's own VerarbeitetUtc stays null
        /// until every one of its positions has a value here.
        /// </summary>
        public DateTime? VerarbeitetUtc { get; set; }
    }
}
