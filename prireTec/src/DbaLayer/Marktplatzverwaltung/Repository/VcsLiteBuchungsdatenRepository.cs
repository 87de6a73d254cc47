/*
 * Builds the VCS Lite document list from Amazon.tVcsLite. The inner query Belege folds the
 * positions sharing an account and identifier into one document row. Spalten adds property aliases
 * and the account join around it. FindAll and FindAllFailed differ only in the WHERE and ORDER BY
 * text they append before calling Lesen. Lesen reads the rows through the private Zeile type and
 * splits the comma-joined order ids and int position keys into lists. Each condition in FindAll is
 * added together with its parameter.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the VCS Lite bookings list: the VCS Lite documents of Amazon.tVcsLite with the Amazon account (pf_user), narrowed
    /// by the list's filter and sorted by its columns, the values as parameters; and all failed documents for the correction.
    /// </summary>
    public class VcsLiteBuchungsdatenRepository
    {
        /// <summary>The columns of a document the list may sort by.</summary>
        private static readonly string[] Sortierspalten =
        {
            "kUser", "cIdentifier", "nBuchungsdatenDocumenttyp", "OrderId", "ItemVatInclAmount", "ItemVatExclAmount", "cFehler",
            "nFehlercode", "ShippingDate", "OrderDate", "Currency", "ShipFromCountry", "ShipCountry"
        };

        /// <summary>
        /// The documents: the account's positions grouped by their identifier, the InvoiceNumber or else the transaction id.
        /// </summary>
        private const string Belege = @"SELECT tVcsLite.kUser, Beleg.cIdentifier,
                CAST(MAX(CASE WHEN NULLIF(tVcsLite.InvoiceNumber, '') IS NULL THEN 0 ELSE 1 END) AS BIT) AS nIstRechnungsnummer,
                MAX(tVcsLite.nBuchungsdatenDocumenttyp) AS nBuchungsdatenDocumenttyp, MIN(tVcsLite.ShippingDate) AS ShippingDate,
                MIN(tVcsLite.OrderDate) AS OrderDate, MIN(tVcsLite.OrderID) AS OrderId,
                STRING_AGG(CAST(tVcsLite.OrderID AS NVARCHAR(MAX)), ',') AS cOrderIds,
                STRING_AGG(CAST(tVcsLite.kVcsLite AS NVARCHAR(MAX)), ',') AS cPositionen,
                SUM(tVcsLite.ItemVatInclAmount) AS ItemVatInclAmount, SUM(tVcsLite.ItemVatExclAmount) AS ItemVatExclAmount, MAX(tVcsLite.Currency) AS Currency,
                MAX(tVcsLite.ShipFromCountry) AS ShipFromCountry, MAX(tVcsLite.ShipCountry) AS ShipCountry,
                MAX(tVcsLite.nFehlercode) AS nFehlercode, MAX(tVcsLite.cFehler) AS cFehler, MAX(tVcsLite.nSchweregrad) AS nSchweregrad,
                MAX(tVcsLite.nFehlgeschlagenAnzahl) AS nFehlgeschlagenAnzahl, MAX(tVcsLite.TransactionType) AS TransactionType,
                MAX(tVcsLite.InvoiceNumber) AS InvoiceNumber, MAX(tVcsLite.OriginalVatInvoiceNumber) AS OriginalVatInvoiceNumber,
                MAX(tVcsLite.TransactionID) AS TransactionID, MAX(tVcsLite.kExternerBeleg) AS kExternerBeleg,
                CAST(MAX(CAST(tVcsLite.nManuellVerarbeiten AS INT)) AS BIT) AS nManuellVerarbeiten,
                CAST(MAX(CAST(tVcsLite.nIgnoriereFehlerVerarbeiteManuell AS INT)) AS BIT) AS nIgnoriereFehlerVerarbeiteManuell,
                MAX(tVcsLite.dFehlgeschlagenUtc) AS dFehlgeschlagenUtc,
                CASE WHEN COUNT(tVcsLite.dVerarbeitetUtc) = COUNT(*) THEN MAX(tVcsLite.dVerarbeitetUtc) END AS dVerarbeitetUtc
            FROM Amazon.tVcsLite
            CROSS APPLY (SELECT ISNULL(NULLIF(tVcsLite.InvoiceNumber, ''), tVcsLite.TransactionID) AS cIdentifier) AS Beleg
            GROUP BY tVcsLite.kUser, Beleg.cIdentifier";

        /// <summary>
        /// Maps the grouped columns to the properties of VcsLiteBuchungsdatenBase, with nFehlercode
        /// filling both Fehlercode and VcsLiteFehlercode. dFehlgeschlagenUtc is the latest failure
        /// date over the positions. dVerarbeitetUtc is set only if all positions carry one: with 2
        /// of 3 set it is NULL. The LEFT JOIN keeps documents without an account row, whose cName
        /// is NULL.
        /// </summary>
        private const string Spalten = @"SELECT Belege.kUser AS UserId, Belege.cIdentifier AS Identifier,
                Belege.nIstRechnungsnummer AS IsIdentifierInvoiceNumber, Belege.nBuchungsdatenDocumenttyp AS BuchungsdatenDocumenttyp,
                Belege.ShippingDate, Belege.OrderDate, Belege.cOrderIds AS OrderIDs, Belege.cPositionen AS Positionen,
                Belege.ItemVatInclAmount AS SummeBrutto, Belege.ItemVatExclAmount AS SummeNetto, Belege.Currency, Belege.ShipFromCountry,
                Belege.ShipCountry, Belege.nFehlercode AS Fehlercode, Belege.nFehlercode AS VcsLiteFehlercode, Belege.cFehler AS Meldung,
                Belege.nSchweregrad AS Schweregrad, Belege.nFehlgeschlagenAnzahl AS FehlgeschalgenAnzahl, Belege.TransactionType,
                Belege.InvoiceNumber, Belege.OriginalVatInvoiceNumber, Belege.TransactionID AS TransactionId,
                Belege.kExternerBeleg AS ExternerBelegId, Belege.nManuellVerarbeiten AS ManuellVerarbeiten,
                Belege.nIgnoriereFehlerVerarbeiteManuell AS IgnoriereFehlerVerarbeiteManuell,
                Belege.dFehlgeschlagenUtc AS FehlgeschlagenUtc,
                Belege.dVerarbeitetUtc AS VerarbeitetUtc
            FROM (" + Belege + @") AS Belege
            LEFT JOIN dbo.pf_user ON pf_user.kUser = Belege.kUser";

        /// <summary>
        /// The connection handed in by the caller; both list queries run on it through Lesen.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public VcsLiteBuchungsdatenRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>The documents of the chosen account whose identifier or order numbers hold the search text.</summary>
        public IEnumerable<VcsLiteBuchungsdatenBase> FindAll(VcsLiteBuchungsdatenFilter filter)
        {
            // Conditions and parameters are filled in pairs and joined with AND; with none set,
            // every account's documents are returned.
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            // Only a non-null string adds the account condition on pf_user.cName.
            if (filter.AmazonUserForBinding is string amazonUser)
            {
                parameter.Add("@AmazonUser", amazonUser);
                bedingungen.Add("pf_user.cName = @AmazonUser");
            }
            if (!string.IsNullOrEmpty(filter.SearchText))
            {
                // The text is wrapped in % for a contains match, and any % or _ it holds keeps its
                // LIKE meaning.
                parameter.Add("@Suche", "%" + filter.SearchText + "%");
                // The search runs on the raw comma-joined order ids, so it finds a document by any
                // one of its order numbers.
                bedingungen.Add("(Belege.cIdentifier LIKE @Suche OR Belege.cOrderIds LIKE @Suche)");
            }

            // Sortierspalten holds the column names of Belege. A sort on ItemVatInclAmount is
            // kept, while one on the alias SummeBrutto is dropped.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Belege." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .ToList();
            // With no usable sort, the latest shipping date comes first.
            if (sortierung.Count == 0)
                sortierung.Add("Belege.ShippingDate DESC");

            // The WHERE is appended after the LEFT JOIN, so conditions may use both Belege and
            // pf_user columns.
            return Lesen(Spalten + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                         + " ORDER BY " + string.Join(", ", sortierung), parameter);
        }

        /// <summary>Every failed document of all accounts, whatever the filter says.</summary>
        public IEnumerable<VcsLiteBuchungsdatenBase> FindAllFailed()
        {
            // Takes every account's documents with a failure date. Since dFehlgeschlagenUtc is the
            // MAX over the positions, one failed position is enough to list the document.
            return Lesen(Spalten + " WHERE Belege.dFehlgeschlagenUtc IS NOT NULL ORDER BY Belege.ShippingDate DESC", new Dictionary<string, object>());
        }

        /// <summary>Reads the documents and splits their order numbers (each once) and position keys into lists.</summary>
        private List<VcsLiteBuchungsdatenBase> Lesen(string sql, Dictionary<string, object> parameter)
        {
            // Rows are read as Zeile so the Positionen column has a property, then returned as the
            // base type.
            return _connection.Query<Zeile>(sql, parameter).Select(zeile =>
            {
                // Drops empty pieces and duplicates, keeping first occurrences: 'A,B,A' gives [A,
                // B], and null gives an empty list.
                zeile.OrderIdList = (zeile.OrderIDs ?? string.Empty).Split(',').Where(id => id.Length > 0).Distinct().ToList();
                // The display text is rebuilt from the deduplicated list with ', ', so 'A,B,A'
                // shows as 'A, B'.
                zeile.OrderIDs = string.Join(", ", zeile.OrderIdList);
                // The keys are parsed as int. A piece that is not a number or is out of int range
                // throws, and the whole list read fails.
                zeile.PositionIdentifier = (zeile.Positionen ?? string.Empty).Split(',').Where(id => id.Length > 0).Select(int.Parse).ToList();
                return (VcsLiteBuchungsdatenBase)zeile;
            }).ToList();
        }

        /// <summary>A document as read, with its position keys as the query lists them.</summary>
        private class Zeile : VcsLiteBuchungsdatenBase
        {
            /// <summary>
            /// Holds cPositionen, the comma-joined kVcsLite keys, until Lesen parses it into
            /// PositionIdentifier.
            /// </summary>
            public string Positionen { get; set; }
        }
    }
}
