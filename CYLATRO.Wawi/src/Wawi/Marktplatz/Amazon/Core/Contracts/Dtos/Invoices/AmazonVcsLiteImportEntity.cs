/*
 * Carries one VCS Lite position from the service's answer into storage.
 * AmazonVcsLiteImportData.Data holds a list of these next to the report's Id, and the VCS Lite
 * overloads of ImportInvoices and UpdateDateInBestelldatumLand take that list with the account's
 * AmazonUserKey. Besides the amounts, it carries the buyer, the shipping and billing addresses,
 * the place the goods were shipped from, and the position's invoice and tax details. It has no
 * logic, so unset decimals and bools keep 0 and false, while QuantityPurchased and ExportOutsideEu
 * are nullable and stay null.
 */
using System;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Dtos.Invoices
{
    /// <summary>
    /// One position of Amazon's VCS Lite report as the Amazon service sends it: a row of Amazon.tVcsLite, its properties named
    /// as the table's columns.
    /// </summary>
    public class AmazonVcsLiteImportEntity
    {
        public string OrderID { get; set; }

        public DateTime OrderDate { get; set; }

        /// <summary>
        /// This is the VCS Lite counterpart of the VCS position's ShipmentDate, under a different
        /// name, and it is the date that the VCS Lite overload of UpdateDateInBestelldatumLand
        /// works with.
        /// </summary>
        public DateTime ShippingDate { get; set; }

        public string TransactionID { get; set; }

        /// <summary>SHIPMENT for an invoice; any other type is a credit note.</summary>
        public string TransactionType { get; set; }

        public string SKU { get; set; }

        public string ASIN { get; set; }

        /// <summary>
        /// Because this is nullable, a position without a quantity keeps null and can be told apart
        /// from a quantity of 0; it is a decimal, where the VCS position's Quantity is an int.
        /// </summary>
        public decimal? QuantityPurchased { get; set; }

        /// <summary>
        /// Item, ItemPromo, Shipping, ShippingPromo, GiftWrap and GiftPromo each carry an amount
        /// with VAT, the VAT, an amount without VAT and the VAT rate, but the GiftPromo group lists
        /// its amount without VAT before its VAT amount.
        /// </summary>
        public decimal ItemVatInclAmount { get; set; }

        public decimal ItemVatAmount { get; set; }

        public decimal ItemVatExclAmount { get; set; }

        public decimal ItemVatRate { get; set; }

        public decimal ItemPromoVatInclAmount { get; set; }

        public decimal ItemPromoVatAmount { get; set; }

        public decimal ItemPromoVatExclAmount { get; set; }

        public decimal ItemPromoVatRate { get; set; }

        public decimal ShippingVatInclAmount { get; set; }

        public decimal ShippingVatAmount { get; set; }

        public decimal ShippingVatExclAmount { get; set; }

        public decimal ShippingVatRate { get; set; }

        public decimal ShippingPromoVatInclAmount { get; set; }

        public decimal ShippingPromoVatAmount { get; set; }

        public decimal ShippingPromoVatExclAmount { get; set; }

        public decimal ShippingPromoVatRate { get; set; }

        public decimal GiftWrapVatInclAmount { get; set; }

        public decimal GiftWrapVatAmount { get; set; }

        public decimal GiftWrapVatExclAmount { get; set; }

        public decimal GiftWrapVatRate { get; set; }

        public decimal GiftPromoVatInclAmount { get; set; }

        public decimal GiftPromoVatExclAmount { get; set; }

        public decimal GiftPromoVatAmount { get; set; }

        public decimal GiftPromoVatRate { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// Together with TransactionID, this forms the pair on which the VCS Lite overload of
        /// ImportInvoices is documented to recognise a position that is already stored.
        /// </summary>
        public string OrderItemID { get; set; }

        public string ProductName { get; set; }

        public string ShippingID { get; set; }

        public string ItemPromotionID { get; set; }

        public string ShipPromotionID { get; set; }

        public string GiftPromotionID { get; set; }

        public string BuyerVatNumber { get; set; }

        public string SellerVatNumber { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public string RecipientName { get; set; }

        public string BuyerName { get; set; }

        public string BuyerCompanyName { get; set; }

        public string ShipServiceLevel { get; set; }

        /// <summary>
        /// ShipAddress1 to ShipAddress3 and BillAddress1 to BillAddress3 hold up to three address
        /// lines for shipping and for billing.
        /// </summary>
        public string ShipAddress1 { get; set; }

        public string ShipAddress2 { get; set; }

        public string ShipAddress3 { get; set; }

        public string ShipCity { get; set; }

        public string ShipState { get; set; }

        public string ShipPostalCode { get; set; }

        public string ShipCountry { get; set; }

        public string ShipPhoneNumber { get; set; }

        public string BillingName { get; set; }

        public string BillAddress1 { get; set; }

        public string BillAddress2 { get; set; }

        public string BillAddress3 { get; set; }

        public string BillCity { get; set; }

        public string BillState { get; set; }

        public string BillPostalCode { get; set; }

        public string BillCountry { get; set; }

        public string BillingPhoneNumber { get; set; }

        public string ShipFromCity { get; set; }

        public string ShipFromState { get; set; }

        public string ShipFromCountry { get; set; }

        public string ShipFromPostalCode { get; set; }

        public string FulfilledBy { get; set; }

        public string InvoiceNumber { get; set; }

        public string InvoiceStatus { get; set; }

        public string InvoiceStatusDescription { get; set; }

        public string LegacyCustomerOrderItemId { get; set; }

        public string RecommendedInvoiceFormat { get; set; }

        public bool IsInvoiceCorrected { get; set; }

        public string OriginalVatInvoiceNumber { get; set; }

        public string InvoiceCorrectionDetails { get; set; }

        public string BuyerTaxRegistrationType { get; set; }

        public string BuyerEInvoiceAccountId { get; set; }

        public bool IsBuyerPhysicallyPresent { get; set; }

        public bool IsSellerPhysicallyPresent { get; set; }

        public string CitationEs { get; set; }

        public string CitationIt { get; set; }

        public string CitationFr { get; set; }

        public string CitationDe { get; set; }

        public string CitationEn { get; set; }

        /// <summary>
        /// Because this is nullable, a report without this value leaves null rather than reading as
        /// false.
        /// </summary>
        public bool? ExportOutsideEu { get; set; }

        public bool IsAmazonInvoiced { get; set; }
    }
}
