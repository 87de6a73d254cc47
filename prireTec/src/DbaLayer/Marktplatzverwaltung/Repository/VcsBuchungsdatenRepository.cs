/*
 * Builds the VCS document list from Amazon.tVcs. The inner query Belege folds the positions of one
 * account and identifier into one document row. Spalten wraps it with property aliases and the
 * account join. FindAll and FindAllFailed each append their own WHERE and ORDER BY text to Spalten
 * and hand the result to Lesen. Lesen maps the rows through the private Zeile type and turns the
 * comma-joined order ids and position keys into lists. In FindAll each condition is added together
 * with its parameter, so a new filter must add both.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the VCS bookings list: the VCS documents of Amazon.tVcs with the Amazon account (pf_user), narrowed by the list's
    /// filter and sorted by its columns, the values as parameters; and all failed documents for the correction.
    /// </summary>
    public class VcsBuchungsdatenRepository
    {
        /// <summary>The columns of a document the list may sort by.</summary>
        private static readonly string[] Sortierspalten =
        {
            "kUser", "cIdentifier", "nBuchungsdatenDocumenttyp", "OrderId", "fTaxInclusivePrice", "fTaxExclusivePrice", "cFehler",
            "nFehlercode", "ShipmentDate", "OrderDate", "Currency", "ShipFromCountry", "ShipToCountry"
        };

        /// <summary>
        /// The documents: the account's positions grouped by their identifier, the VatInvoiceNumber or else the transaction id.
        /// </summary>
        private const string Belege = @"SELECT tVcs.kUser, Beleg.cIdentifier,
                CAST(MAX(CASE WHEN NULLIF(tVcs.VatInvoiceNumber, '') IS NULL THEN 0 ELSE 1 END) AS BIT) AS nIstRechnungsnummer,
                MAX(tVcs.nBuchungsdatenDocumenttyp) AS nBuchungsdatenDocumenttyp, MIN(tVcs.ShipmentDate) AS ShipmentDate,
                MIN(tVcs.OrderDate) AS OrderDate, MIN(tVcs.OrderID) AS OrderId,
                STRING_AGG(CAST(tVcs.OrderID AS NVARCHAR(MAX)), ',') AS cOrderIds,
                STRING_AGG(CAST(tVcs.kVcs AS NVARCHAR(MAX)), ',') AS cPositionen,
                SUM(tVcs.fTaxInclusivePrice) AS fTaxInclusivePrice, SUM(tVcs.fTaxExclusivePrice) AS fTaxExclusivePrice, MAX(tVcs.Currency) AS Currency,
                MAX(tVcs.ShipFromCountry) AS ShipFromCountry, MAX(tVcs.ShipToCountry) AS ShipToCountry,
                MAX(tVcs.nFehlercode) AS nFehlercode, MAX(tVcs.cFehler) AS cFehler, MAX(tVcs.nSchweregrad) AS nSchweregrad,
                MAX(tVcs.nFehlgeschlagenAnzahl) AS nFehlgeschlagenAnzahl, MAX(tVcs.TransactionType) AS TransactionType,
                MAX(tVcs.VatInvoiceNumber) AS VatInvoiceNumber, MAX(tVcs.OriginalVatInvoiceNumber) AS OriginalVatInvoiceNumber,
                MAX(tVcs.TransactionID) AS TransactionID, MAX(tVcs.kExternerBeleg) AS kExternerBeleg,
                CAST(MAX(CAST(tVcs.nManuellVerarbeiten AS INT)) AS BIT) AS nManuellVerarbeiten,
                CAST(MAX(CAST(tVcs.nIgnoriereFehlerVerarbeiteManuell AS INT)) AS BIT) AS nIgnoriereFehlerVerarbeiteManuell,
                MAX(tVcs.InvoiceUrl) AS InvoiceUrl,
                CAST(MAX(CAST(tVcs.nWarteAufVerarbeitung AS INT)) AS BIT) AS nWarteAufVerarbeitung,
                CAST(MAX(CAST(tVcs.nFehlerhaft AS INT)) AS BIT) AS nFehlerhaft,
                CASE WHEN COUNT(tVcs.dVerarbeitetUtc) = COUNT(*) THEN MAX(tVcs.dVerarbeitetUtc) END AS dVerarbeitetUtc
            FROM Amazon.tVcs
            CROSS APPLY (SELECT ISNULL(NULLIF(tVcs.VatInvoiceNumber, ''), tVcs.TransactionID) AS cIdentifier) AS Beleg
            GROUP BY tVcs.kUser, Beleg.cIdentifier";

        /// <summary>
        /// Renames the grouped columns to the properties of VcsBuchungsdatenBase, and nFehlercode
        /// fills both Fehlercode and VcsFehlercode. cPositionen arrives as Positionen, which Zeile
        /// declares. dVerarbeitetUtc is set only when every position is processed: with 3 positions
        /// of which 2 carry a date, COUNT gives 2 against 3 and the value is NULL. The LEFT JOIN
        /// keeps documents with no account row, but their pf_user.cName is NULL and fails an
        /// account filter.
        /// </summary>
        private const string Spalten = @"SELECT Belege.kUser AS UserId, Belege.cIdentifier AS Identifier,
                Belege.nIstRechnungsnummer AS IsIdentifierInvoiceNumber, Belege.nBuchungsdatenDocumenttyp AS BuchungsdatenDocumenttyp,
                Belege.ShipmentDate, Belege.OrderDate, Belege.cOrderIds AS OrderIDs, Belege.cPositionen AS Positionen,
                Belege.fTaxInclusivePrice AS SummeBrutto, Belege.fTaxExclusivePrice AS SummeNetto, Belege.Currency, Belege.ShipFromCountry,
                Belege.ShipToCountry, Belege.nFehlercode AS Fehlercode, Belege.nFehlercode AS VcsFehlercode, Belege.cFehler AS Meldung,
                Belege.nSchweregrad AS Schweregrad, Belege.nFehlgeschlagenAnzahl AS FehlgeschalgenAnzahl, Belege.TransactionType,
                Belege.VatInvoiceNumber, Belege.OriginalVatInvoiceNumber, Belege.TransactionID AS TransactionId,
                Belege.kExternerBeleg AS ExternerBelegId, Belege.nManuellVerarbeiten AS ManuellVerarbeiten,
                Belege.nIgnoriereFehlerVerarbeiteManuell AS IgnoriereFehlerVerarbeiteManuell,
                Belege.InvoiceUrl, Belege.nWarteAufVerarbeitung AS WarteAufVerarbeitung, Belege.nFehlerhaft AS Fehlerhaft,
                Belege.dVerarbeitetUtc AS VerarbeitetUtc
            FROM (" + Belege + @") AS Belege
            LEFT JOIN dbo.pf_user ON pf_user.kUser = Belege.kUser";

        /// <summary>
        /// The connection handed in by the caller; both list queries run on it through Lesen.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public VcsBuchungsdatenRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>The documents of the chosen account whose identifier or order numbers hold the search text.</summary>
        public IEnumerable<VcsBuchungsdatenBase> FindAll(VcsBuchungsdatenFilter filter)
        {
            // Conditions and their parameters are filled in pairs and joined with AND. With
            // neither set there is no WHERE, and the documents of all accounts are returned.
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            // A null or non-string AmazonUserForBinding adds no account condition.
            if (filter.AmazonUserForBinding is string amazonUser)
            {
                parameter.Add("@AmazonUser", amazonUser);
                bedingungen.Add("pf_user.cName = @AmazonUser");
            }
            if (!string.IsNullOrEmpty(filter.SearchText))
            {
                // The text is wrapped in % for a contains match, and any % or _ typed in it keeps
                // its LIKE meaning.
                parameter.Add("@Suche", "%" + filter.SearchText + "%");
                // cOrderIds is the raw comma-joined list from the grouping, so the search finds a
                // document by any one of its order numbers.
                bedingungen.Add("(Belege.cIdentifier LIKE @Suche OR Belege.cOrderIds LIKE @Suche)");
            }

            // Sortierspalten holds column names of Belege, not the property aliases. A sort on
            // fTaxInclusivePrice is kept, while one on SummeBrutto is dropped.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Belege." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .ToList();
            // With no usable sort, the document with the latest shipment date comes first.
            if (sortierung.Count == 0)
                sortierung.Add("Belege.ShipmentDate DESC");

            // The WHERE follows the LEFT JOIN that ends Spalten, so conditions may refer to both
            // Belege and pf_user.
            return Lesen(Spalten + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                         + " ORDER BY " + string.Join(", ", sortierung), parameter);
        }

        /// <summary>Every failed document of all accounts, whatever the filter says.</summary>
        public IEnumerable<VcsBuchungsdatenBase> FindAllFailed()
        {
            // There are no parameters and no account condition. The grouped nFehlerhaft is the MAX
            // over the document's positions, so a single flagged position is enough to list the
            // document.
            return Lesen(Spalten + " WHERE Belege.nFehlerhaft = 1 ORDER BY Belege.ShipmentDate DESC", new Dictionary<string, object>());
        }

        /// <summary>Reads the documents and splits their order numbers (each once) and position keys into lists.</summary>
        private List<VcsBuchungsdatenBase> Lesen(string sql, Dictionary<string, object> parameter)
        {
            // Rows are read as Zeile so that the Positionen column has a property to land in; each
            // row is then returned as the base type.
            return _connection.Query<Zeile>(sql, parameter).Select(zeile =>
            {
                // Empty pieces are dropped and duplicates removed, keeping the first occurrence:
                // 'A,A,B' gives [A, B], and null gives an empty list.
                zeile.OrderIdList = (zeile.OrderIDs ?? string.Empty).Split(',').Where(id => id.Length > 0).Distinct().ToList();
                // OrderIDs is rewritten from the deduplicated list with ', ', so 'A,A,B' is shown
                // as 'A, B'.
                zeile.OrderIDs = string.Join(", ", zeile.OrderIdList);
                // Keys are parsed as long. A piece that is not a number throws, and the whole list
                // read fails.
                zeile.PositionIdentifier = (zeile.Positionen ?? string.Empty).Split(',').Where(id => id.Length > 0).Select(long.Parse).ToList();
                return (VcsBuchungsdatenBase)zeile;
            }).ToList();
        }

        /// <summary>A document as read, with its position keys as the query lists them.</summary>
        private class Zeile : VcsBuchungsdatenBase
        {
            /// <summary>
            /// Holds cPositionen, the comma-joined kVcs keys, until Lesen parses it into
            /// PositionIdentifier.
            /// </summary>
            public string Positionen { get; set; }
        }
    }
}
