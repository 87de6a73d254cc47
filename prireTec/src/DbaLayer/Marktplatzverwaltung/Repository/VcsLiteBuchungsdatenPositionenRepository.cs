/*
 * Reads the current positions of one VCS Lite document from Amazon.tVcsLite: the rows of one
 * account whose derived identifier equals the one in the filter. Spalten serves both as the SELECT
 * list and, without its aliases, as the set of columns a sort may name. Unmatched sort requests
 * fall back to the table key. The identifier rule matches the grouping in the VCS Lite document
 * list, so the positions found are the ones that list folded into that document.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the positions of one VCS Lite document (Amazon.tVcsLite): those of the account whose identifier, the invoice
    /// number or else the transaction id, is the document's; sorted by the list's columns, the values as parameters.
    /// </summary>
    public class VcsLiteBuchungsdatenPositionenRepository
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

        public VcsLiteBuchungsdatenPositionenRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<VcsLiteBuchungsdatenPositionenBase> FindAll(VcsLiteBuchungsdatenPositionenFilter filter)
        {
            // The account and identifier go in as parameters; a null identifier becomes an empty
            // string.
            var parameter = new Dictionary<string, object> { ["@UserId"] = filter.UserId, ["@Identifier"] = filter.Identifier ?? string.Empty };
            // Reduces each entry to its raw column name, so 'dErstelltUtc AS ErstelltUtc' becomes
            // 'dErstelltUtc'. A sort named ErstelltUtc is then dropped, while dErstelltUtc is
            // kept.
            var spalten = Spalten.Select(spalte => spalte.Split(' ')[0]).ToList();
            // Requested sorts are checked against those names before going into the SQL text, and
            // the direction is DESC only for Descending. A null Sorting yields no sorts.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => spalten.Contains(sort.PropertyName))
                .Select(sort => "tVcsLite." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .ToList();
            // Without a usable sort, the rows come in order of their key kVcsLite.
            if (sortierung.Count == 0)
                sortierung.Add("tVcsLite.kVcsLite");

            // Each entry gets the tVcsLite prefix. The identifier is InvoiceNumber unless that is
            // null or empty, else TransactionID. For example, InvoiceNumber 'R1' gives 'R1'
            // whatever the TransactionID is.
            var sql = "SELECT " + string.Join(", ", Spalten.Select(spalte => "tVcsLite." + spalte))
                      + " FROM Amazon.tVcsLite WHERE tVcsLite.kUser = @UserId AND ISNULL(NULLIF(tVcsLite.InvoiceNumber, ''), tVcsLite.TransactionID) = @Identifier"
                      + " ORDER BY " + string.Join(", ", sortierung);

            // ToList reads every row before the list is returned.
            return _connection.Query<VcsLiteBuchungsdatenPositionenBase>(sql, parameter).ToList();
        }
    }
}
