/*
 * Carries one VCS position from the service's answer into storage. AmazonVcsImportData.Entities
 * holds a list of these, and the VCS overloads of ImportInvoices and UpdateDateInBestelldatumLand
 * take that list together with the account's AmazonUserKey. The class has only settable properties
 * and no logic, so a member the answer leaves unset keeps its type's default: decimals and
 * Quantity stay 0, dates stay DateTime.MinValue and strings stay null.
 */
using System;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices
{
    /// <summary>
    /// One position of Amazon's VCS report as the Amazon service sends it: a row of Amazon.tVcs, named as the bookings
    /// list's positions name its columns.
    /// </summary>
    public class AmazonVcsImportEntity
    {
        /// <summary>The service's number of the position; the next fetch starts after the highest one stored.</summary>
        public long MessageIdId { get; set; }

        public string OrderID { get; set; }

        public DateTime OrderDate { get; set; }

        /// <summary>
        /// This is the shipment date, not OrderDate, which matches the per-country shipment date
        /// that the VCS overload of UpdateDateInBestelldatumLand keeps for each ShipFromCountry.
        /// </summary>
        public DateTime ShipmentDate { get; set; }

        /// <summary>SHIPMENT for an invoice; any other type is a credit note.</summary>
        public string TransactionType { get; set; }

        public string TransactionID { get; set; }

        public string SKU { get; set; }

        public string ASIN { get; set; }

        /// <summary>
        /// This is a whole number, where a VCS Lite position's QuantityPurchased is a nullable
        /// decimal, so a missing quantity here reads as 0 and can't be told apart from a real 0.
        /// </summary>
        public int Quantity { get; set; }

        public decimal TaxInclusivePrice { get; set; }

        public decimal TaxExclusivePrice { get; set; }

        public decimal ShippingTaxInclusivePrice { get; set; }

        public decimal ShippingTaxExclusivePrice { get; set; }

        public decimal GiftwrapTaxInclusivePrice { get; set; }

        public decimal GiftwrapTaxExclusivePrice { get; set; }

        public decimal TaxRate { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// OURPRICE, SHIPPING and GIFTWRAP each repeat the same six amounts in the same order: the
        /// selling price with tax, its tax and the price without tax, then the promotion with tax,
        /// its tax and the promotion without tax.
        /// </summary>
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

        public string ShipFromCountry { get; set; }

        public string ShipToCountry { get; set; }

        public string VatInvoiceNumber { get; set; }

        public string OriginalVatInvoiceNumber { get; set; }

        public string InvoiceUrl { get; set; }
    }
}
