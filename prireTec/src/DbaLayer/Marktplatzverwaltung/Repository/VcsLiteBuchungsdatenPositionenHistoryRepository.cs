/*
 * Reads the history rows of one VCS Lite document from Amazon.tVcsLiteHistory, using the same
 * column list as the current positions in Amazon.tVcsLite. FindAll puts the account and the
 * identifier into parameters. It orders by the requested sorts whose property names match a raw
 * column in Spalten, or else by the history key. The identifier is InvoiceNumber unless that is
 * null or empty, else TransactionID, which is the rule the VCS Lite document list groups by. An
 * identifier taken from a listed document therefore finds its history here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the earlier states of one VCS Lite document's positions (Amazon.tVcsLiteHistory, the columns of
    /// Amazon.tVcsLite), found as the document's positions are; sorted by the list's columns, the values as parameters.
    /// </summary>
    public class VcsLiteBuchungsdatenPositionenHistoryRepository
    {
        /// <summary>The columns read, each with the property it fills; the list sorts by these columns.</summary>
        private static readonly string[] Spalten =
        {
            "kVcsLite AS VcsLiteId", "kUser AS UserId", "OrderID", "OrderDate", "ShippingDate", "TransactionID",
            "SKU", "ASIN", "QuantityPurchased", "ItemVatInclAmount", "ItemVatAmount", "ItemVatExclAmount",
            "ItemVatRate", "ItemPromoVatInclAmount", "ItemPromoVatAmount", "ItemPromoVatExclAmount",
            "ItemPromoVatRate", "ShippingVatInclAmount", "ShippingVatAmount", "ShippingVatExclAmount",
            "ShippingVatRate", "ShippingPromoVatInclAmount", "ShippingPromoVatAmount", "ShippingPromoVatExclAmount",
            "ShippingPromoVatRate", "GiftWrapVatInclAmount", "GiftWrapVatAmount", "GiftWrapVatExclAmount",
            "GiftWrapVatRate", "GiftPromoVatInclAmount", "GiftPromoVatExclAmount", "GiftPromoVatAmount",
            "GiftPromoVatRate", "Currency", "OrderItemID", "ProductName", "ShippingID", "ItemPromotionID",
            "ShipPromotionID", "GiftPromotionID", "BuyerVatNumber", "SellerVatNumber", "PurchaseOrderNumber",
            "RecipientName", "BuyerName", "BuyerCompanyName", "ShipServiceLevel", "ShipAddress1", "ShipAddress2",
            "ShipAddress3", "ShipCity", "ShipState", "ShipPostalCode", "ShipCountry", "ShipPhoneNumber",
            "BillingName", "BillAddress1", "BillAddress2", "BillAddress3", "BillCity", "BillState", "BillPostalCode",
            "BillCountry", "BillingPhoneNumber", "ShipFromCity", "ShipFromState", "ShipFromCountry",
            "ShipFromPostalCode", "FulfilledBy", "InvoiceNumber", "InvoiceStatus", "InvoiceStatusDescription",
            "LegacyCustomerOrderItemId", "RecommendedInvoiceFormat", "IsInvoiceCorrected",
            "OriginalVatInvoiceNumber", "InvoiceCorrectionDetails", "BuyerTaxRegistrationType",
            "BuyerEInvoiceAccountId", "IsBuyerPhysicallyPresent", "IsSellerPhysicallyPresent", "CitationEs",
            "CitationIt", "CitationFr", "CitationDe", "CitationEn", "ExportOutsideEu", "IsAmazonInvoiced",
            "dErstelltUtc AS ErstelltUtc", "dAktualisiertUtc AS AktualisiertUtc",
            "dStatusAktualisiertUtc AS StatusAktualisiertUtc", "dVerarbeitetUtc AS VerarbeitetUtc"
        };

        /// <summary>
        /// The connection handed in by the caller; FindAll's query runs on it.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public VcsLiteBuchungsdatenPositionenHistoryRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<VcsLiteBuchungsdatenPositionenHistoryBase> FindAll(VcsLiteBuchungsdatenPositionenHistoryFilter filter)
        {
            // A null identifier is sent as an empty string, so the parameter is never null.
            var parameter = new Dictionary<string, object> { ["@UserId"] = filter.UserId, ["@Identifier"] = filter.Identifier ?? string.Empty };
            // Keeps only the part before the first space: 'kVcsLite AS VcsLiteId' becomes
            // 'kVcsLite'. A sort requested as VcsLiteId therefore finds no match and is dropped,
            // while kVcsLite is kept.
            var spalten = Spalten.Select(spalte => spalte.Split(' ')[0]).ToList();
            // Only names in that list reach the ORDER BY text; others are dropped, and a null
            // Sorting counts as no sort.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => spalten.Contains(sort.PropertyName))
                .Select(sort => "tVcsLiteHistory." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .ToList();
            // The fallback orders by kVcsLiteHistory, a column that is not in Spalten and so is
            // not returned, only used for the order.
            if (sortierung.Count == 0)
                sortierung.Add("tVcsLiteHistory.kVcsLiteHistory");

            // Each entry gets the table prefix, giving for example 'tVcsLiteHistory.kUser AS
            // UserId'. For the identifier, InvoiceNumber NULL with TransactionID 'T1' matches
            // @Identifier 'T1', and so does InvoiceNumber ''.
            var sql = "SELECT " + string.Join(", ", Spalten.Select(spalte => "tVcsLiteHistory." + spalte))
                      + " FROM Amazon.tVcsLiteHistory WHERE tVcsLiteHistory.kUser = @UserId AND ISNULL(NULLIF(tVcsLiteHistory.InvoiceNumber, ''), tVcsLiteHistory.TransactionID) = @Identifier"
                      + " ORDER BY " + string.Join(", ", sortierung);

            // ToList reads every row before the list is returned.
            return _connection.Query<VcsLiteBuchungsdatenPositionenHistoryBase>(sql, parameter).ToList();
        }
    }
}
