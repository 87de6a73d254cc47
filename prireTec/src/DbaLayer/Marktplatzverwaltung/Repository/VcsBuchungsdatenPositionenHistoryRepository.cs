/*
 * Reads the history rows of one VCS document from Amazon.tVcsHistory, building the column list and
 * the sort from one static array. The document is found by account and an identifier, and a
 * client-chosen order is allowed only on columns in that array. The rows are read before
 * returning.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the earlier states of one VCS document's positions (Amazon.tVcsHistory, the columns of Amazon.tVcs), found as
    /// the document's positions are; sorted by the list's columns, the values as parameters.
    /// </summary>
    public class VcsBuchungsdatenPositionenHistoryRepository
    {
        /// <summary>The columns read, each with the property it fills; the list sorts by these columns.</summary>
        private static readonly string[] Spalten =
        {
            "OrderID", "OrderDate", "ShipmentDate", "TransactionID", "SKU", "ASIN", "Quantity",
            "fTaxInclusivePrice AS TaxInclusivePrice", "fTaxExclusivePrice AS TaxExclusivePrice",
            "fShippingTaxInclusivePrice AS ShippingTaxInclusivePrice",
            "fShippingTaxExclusivePrice AS ShippingTaxExclusivePrice",
            "fGiftwrapTaxInclusivePrice AS GiftwrapTaxInclusivePrice",
            "fGiftwrapTaxExclusivePrice AS GiftwrapTaxExclusivePrice", "TaxRate", "Currency",
            "OURPRICETaxInclusiveSellingPrice", "OURPRICETaxAmount", "OURPRICETaxExclusiveSellingPrice",
            "OURPRICETaxInclusivePromoAmount", "OURPRICETaxAmountPromo", "OURPRICETaxExclusivePromoAmount",
            "SHIPPINGTaxInclusiveSellingPrice", "SHIPPINGTaxAmount", "SHIPPINGTaxExclusiveSellingPrice",
            "SHIPPINGTaxInclusivePromoAmount", "SHIPPINGTaxAmountPromo", "SHIPPINGTaxExclusivePromoAmount",
            "GIFTWRAPTaxInclusiveSellingPrice", "GIFTWRAPTaxAmount", "GIFTWRAPTaxExclusiveSellingPrice",
            "GIFTWRAPTaxInclusivePromoAmount", "GIFTWRAPTaxAmountPromo", "GIFTWRAPTaxExclusivePromoAmount",
            "ConvertedTaxAmount", "dErstelltUtc AS ErstelltUtc", "dAktualisiertUtc AS AktualisiertUtc",
            "dStatusAktualisiertUtc AS StatusAktualisiertUtc", "dVerarbeitetUtc AS VerarbeitetUtc"
        };

        /// <summary>
        /// Held, not owned: the repository never opens or disposes it.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public VcsBuchungsdatenPositionenHistoryRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Returns every history row of the matching positions, in key order unless the filter
        /// sorts by a known column.
        /// </summary>
        public IEnumerable<VcsBuchungsdatenPositionenHistoryBase> FindAll(VcsBuchungsdatenPositionenHistoryFilter filter)
        {
            // A null identifier becomes an empty string, so the comparison never receives a null
            // parameter.
            var parameter = new Dictionary<string, object> { ["@UserId"] = filter.UserId, ["@Identifier"] = filter.Identifier ?? string.Empty };
            // Cuts each entry at its first space: "fTaxInclusivePrice AS TaxInclusivePrice"
            // becomes "fTaxInclusivePrice". A sort is therefore accepted by column name, not by
            // the alias after AS.
            var spalten = Spalten.Select(spalte => spalte.Split(' ')[0]).ToList();
            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => spalten.Contains(sort.PropertyName))
                .Select(sort => "tVcsHistory." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .ToList();
            // Without a usable sort column, the rows come in history key order.
            if (sortierung.Count == 0)
                sortierung.Add("tVcsHistory.kVcsHistory");

            // The document's identifier is its VAT invoice number, or its transaction ID when that
            // number is null or empty. Example: VatInvoiceNumber '' and TransactionID 'T1' compare
            // as 'T1'.
            var sql = "SELECT " + string.Join(", ", Spalten.Select(spalte => "tVcsHistory." + spalte))
                      + " FROM Amazon.tVcsHistory WHERE tVcsHistory.kUser = @UserId AND ISNULL(NULLIF(tVcsHistory.VatInvoiceNumber, ''), tVcsHistory.TransactionID) = @Identifier"
                      + " ORDER BY " + string.Join(", ", sortierung);

            return _connection.Query<VcsBuchungsdatenPositionenHistoryBase>(sql, parameter).ToList();
        }
    }
}
