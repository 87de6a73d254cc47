/*
 * Reads the positions of the fulfilment order whose key the filter carries, in one parameterised
 * query. Only the sort order is built from the filter, after its entries' names are checked
 * against Sortierspalten. The rows are read completely before the connection closes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the positions of one Amazon multi-channel fulfilment order (dbo.tFulfillmentAuftragPos) with their article's
    /// number and name (tArtikelBeschreibung, language and platform 1), sorted by the list's columns, the values as
    /// parameters.
    /// </summary>
    public class AmazonFulfillmentAuftragPosRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "ArtNr", "Name", "Anzahl", "Status", "ArtikelGeschenkText", "ArtikelHinweis", "IdentCode", "ErrorType", "ErrorCode",
            "ErrorMessage", "Abhilfe", "Versandland"
        };

        public IEnumerable<AmazonFulfillmentAuftragPosBase> FindAll(AmazonFulfillmentAuftragPosFilter filter)
        {
            // Entries whose names are not in Sortierspalten are dropped; for example, Anzahl
            // descending gives "Positionen.Anzahl DESC". With no entry left, the positions come in
            // key order through Positionen.Id ASC.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Positionen." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Positionen.Id ASC");

            // Article and description are left-joined, so a position whose article or description
            // is missing still appears, with a null number or name. Anzahl is 0 where fAnzahl is
            // null. Id and FulfillmentAuftragPosId both carry the position key.
            var sql = @"SELECT Positionen.* FROM (
                    SELECT tFulfillmentAuftragPos.kFulfillmentAuftragPos AS Id, tFulfillmentAuftragPos.kFulfillmentAuftragPos AS FulfillmentAuftragPosId,
                        tFulfillmentAuftragPos.kArtikel AS ArtikelId, tArtikel.cArtNr AS ArtNr, tArtikelBeschreibung.cName AS Name,
                        ISNULL(tFulfillmentAuftragPos.fAnzahl, 0) AS Anzahl, tFulfillmentAuftragPos.nStatus AS Status,
                        tFulfillmentAuftragPos.cGeschenkText AS ArtikelGeschenkText, tFulfillmentAuftragPos.cHinweis AS ArtikelHinweis,
                        tFulfillmentAuftragPos.cIdentCode AS IdentCode, tFulfillmentAuftragPos.cErrorType AS ErrorType,
                        tFulfillmentAuftragPos.nErrorCode AS ErrorCode, tFulfillmentAuftragPos.cErrorMessage AS ErrorMessage,
                        tFulfillmentAuftragPos.cAbhilfe AS Abhilfe, tFulfillmentAuftragPos.cVersandland AS Versandland
                    FROM dbo.tFulfillmentAuftragPos
                    LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = tFulfillmentAuftragPos.kArtikel
                    LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tFulfillmentAuftragPos.kArtikel
                        AND tArtikelBeschreibung.kSprache = 1 AND tArtikelBeschreibung.kPlattform = 1
                    WHERE tFulfillmentAuftragPos.kFulfillmentAuftrag = @kFulfillmentAuftrag
                ) AS Positionen ORDER BY " + string.Join(", ", sortierung);

            using (var connection = DB.DatabaseConnection())
            {
                // ToList reads every row while the connection is open. The parameter dictionary
                // holds only the order key, since the sort goes into the SQL text instead.
                return connection.Query<AmazonFulfillmentAuftragPosBase>(sql, new Dictionary<string, object> { { "@kFulfillmentAuftrag", filter.AmazonFulfillmentAuftrag } }).ToList();
            }
        }
    }
}
