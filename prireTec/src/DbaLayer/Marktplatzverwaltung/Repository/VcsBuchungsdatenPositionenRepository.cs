/*
 * Reads the positions of one VCS document from Amazon.tVcs: the rows of one account whose derived
 * identifier equals the one in the filter. FindAll puts the account and the identifier into
 * parameters. It keeps only the requested sorts whose property name matches a raw column in
 * Spalten, and builds the SELECT list from that same array. A column added to Spalten is therefore
 * read and becomes sortable in one step.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the positions of one VCS document (Amazon.tVcs): those of the account whose identifier, the VAT invoice number
    /// or else the transaction id, is the document's; sorted by the list's columns, the values as parameters.
    /// </summary>
    public class VcsBuchungsdatenPositionenRepository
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
        /// The connection handed in by the caller; FindAll's single query runs on it.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public VcsBuchungsdatenPositionenRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<VcsBuchungsdatenPositionenBase> FindAll(VcsBuchungsdatenPositionenFilter filter)
        {
            // A null identifier is sent as an empty string, so the parameter is never null.
            var parameter = new Dictionary<string, object> { ["@UserId"] = filter.UserId, ["@Identifier"] = filter.Identifier ?? string.Empty };
            // Cuts each entry at its first space to get the raw column name: 'fTaxInclusivePrice
            // AS TaxInclusivePrice' becomes 'fTaxInclusivePrice'. A sort on the alias
            // TaxInclusivePrice therefore finds no match and is dropped.
            var spalten = Spalten.Select(spalte => spalte.Split(' ')[0]).ToList();
            // Only names found in that list are put into the ORDER BY text, and unknown names are
            // skipped silently. A null Sorting is treated as no sort at all.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => spalten.Contains(sort.PropertyName))
                .Select(sort => "tVcs." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .ToList();
            // With no usable sort, the key kVcs fixes the order instead of leaving it to the
            // database.
            if (sortierung.Count == 0)
                sortierung.Add("tVcs.kVcs");

            // Each entry gets the table prefix, so an aliased one reads 'tVcs.fTaxInclusivePrice
            // AS TaxInclusivePrice'. The identifier is VatInvoiceNumber unless it is null or
            // empty, else TransactionID. For example, VatInvoiceNumber '' with TransactionID 'T1'
            // gives 'T1'.
            var sql = "SELECT " + string.Join(", ", Spalten.Select(spalte => "tVcs." + spalte))
                      + " FROM Amazon.tVcs WHERE tVcs.kUser = @UserId AND ISNULL(NULLIF(tVcs.VatInvoiceNumber, ''), tVcs.TransactionID) = @Identifier"
                      + " ORDER BY " + string.Join(", ", sortierung);

            // ToList reads all rows before returning, so the caller never holds an open, deferred
            // query.
            return _connection.Query<VcsBuchungsdatenPositionenBase>(sql, parameter).ToList();
        }
    }
}
