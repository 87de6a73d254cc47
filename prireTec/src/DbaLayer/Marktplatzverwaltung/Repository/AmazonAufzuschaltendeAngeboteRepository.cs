/*
 * Builds and runs one SQL query for the list of new Amazon offers. FindAll turns the filter's
 * account and search text into WHERE conditions with matching named parameters and turns the
 * filter's sort entries into an ORDER BY over the allowed column names. Both are placed around a
 * derived table so that they can refer to the row aliases instead of the raw table columns. The
 * class keeps no state besides the static column list, and the rows are read completely in one
 * call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the Amazon offers to enable: the new offers of pf_amazon_angebot_neu (the columns the first commit's listing
    /// dialog writes) with their account, the currency of their marketplace (tPlattform.cWaehrung), the article whose
    /// number is the SKU with its name and what of it is available (vLagerbestandEx.fVerfuegbar, as the listing dialog
    /// reads it), the product id split by its kind, narrowed by the list's filter and sorted by its columns, the values as
    /// parameters.
    /// </summary>
    public class AmazonAufzuschaltendeAngeboteRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "SellerSku", "ArtikelnummerWawi", "Name", "Quantity", "Price", "Condition", "Asin", "Ean", "Isbn", "Upc", "PfUsername",
            "Waehrung", "Verfuegbar", "Status", "LetzerFehler", "Plattform", "Conditionnote", "ProductIdType", "FulfillmentChannel",
            "AmazonVersandgruppe"
        };

        /// <summary>
        /// Returns every matching row. With no account, no search text and no allowed sort entry,
        /// it returns all new offers ordered by SellerSku ascending.
        /// </summary>
        public IEnumerable<AmazonAufzuschaltendeAngeboteBase> FindAll(AmazonAufzuschaltendeAngeboteFilter filter)
        {
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            // A null or non-string value skips the account condition. An empty string is still a
            // string and keeps the condition, so it then matches only offers whose account name is
            // empty.
            if (filter.AmazonUserForBinding is string amazonUser)
            {
                parameter.Add("@AmazonUser", amazonUser);
                bedingungen.Add("Angebote.PfUsername = @AmazonUser");
            }
            if (!string.IsNullOrEmpty(filter.SearchText))
            {
                // Wrapping the text in % makes LIKE match it anywhere in the column; for example,
                // the search 123 becomes %123%.
                parameter.Add("@Suche", "%" + filter.SearchText + "%");
                // One parameter serves all five columns. Asin, Isbn and Ean are null unless the
                // offer's id is of that kind, and LIKE on null is never true, so only the offer's
                // own id kind can match.
                bedingungen.Add("(Angebote.Asin LIKE @Suche OR Angebote.Isbn LIKE @Suche OR Angebote.ArtikelnummerWawi LIKE @Suche"
                                + " OR Angebote.Ean LIKE @Suche OR Angebote.Name LIKE @Suche)");
            }

            // Only names found in Sortierspalten get into the SQL text, and unknown names are
            // dropped without notice. For example, Price descending followed by Name ascending
            // gives "Angebote.Price DESC, Angebote.Name ASC". If no entry survives, DefaultIfEmpty
            // supplies the SellerSku order, so ORDER BY never ends up empty.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Angebote." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Angebote.SellerSku ASC");

            // Id and AmazonAngebotNeuId join the user key, the platform number and the SKU with a
            // bar; for example, user 4, platform 1 and SKU A-7 give 4|1|A-7. The article is found
            // by its number being equal to the SKU, so an offer whose SKU is no article number
            // keeps null article columns and takes its name only from its own cName. The CASE
            // columns move cProductId into one of four columns by nProductIdType 1 to 4; any other
            // kind leaves all four null.
            var sql = @"SELECT Angebote.* FROM (
                    SELECT CAST(pf_amazon_angebot_neu.kUser AS NVARCHAR(20)) + N'|' + CAST(pf_amazon_angebot_neu.nPlattform AS NVARCHAR(20))
                            + N'|' + pf_amazon_angebot_neu.cSellerSKU AS Id,
                        CAST(pf_amazon_angebot_neu.kUser AS NVARCHAR(20)) + N'|' + CAST(pf_amazon_angebot_neu.nPlattform AS NVARCHAR(20))
                            + N'|' + pf_amazon_angebot_neu.cSellerSKU AS AmazonAngebotNeuId,
                        pf_amazon_angebot_neu.cSellerSKU AS SellerSku, tArtikel.cArtNr AS ArtikelnummerWawi,
                        ISNULL(pf_amazon_angebot_neu.cName, tArtikelBeschreibung.cName) AS Name,
                        pf_amazon_angebot_neu.nQuantity AS Quantity, ISNULL(pf_amazon_angebot_neu.fPrice, 0) AS Price,
                        CAST(pf_amazon_angebot_neu.nCondition AS TINYINT) AS Condition,
                        CASE pf_amazon_angebot_neu.nProductIdType WHEN 1 THEN pf_amazon_angebot_neu.cProductId END AS Asin,
                        CASE pf_amazon_angebot_neu.nProductIdType WHEN 2 THEN pf_amazon_angebot_neu.cProductId END AS Isbn,
                        CASE pf_amazon_angebot_neu.nProductIdType WHEN 3 THEN pf_amazon_angebot_neu.cProductId END AS Upc,
                        CASE pf_amazon_angebot_neu.nProductIdType WHEN 4 THEN pf_amazon_angebot_neu.cProductId END AS Ean,
                        pf_amazon_angebot_neu.kUser AS UserId, pf_user.cName AS PfUsername, tPlattform.cWaehrung AS Waehrung,
                        vLagerbestandEx.fVerfuegbar AS Verfuegbar, pf_amazon_angebot_neu.nStatus AS Status,
                        pf_amazon_angebot_neu.cLetzterFehler AS LetzerFehler, pf_amazon_angebot_neu.nPlattform AS Plattform,
                        pf_amazon_angebot_neu.cConditionNote AS Conditionnote, pf_amazon_angebot_neu.nProductIdType AS ProductIdType,
                        pf_amazon_angebot_neu.nFulfillmentChannel AS FulfillmentChannel, pf_amazon_angebot_neu.cShippingGroup AS AmazonVersandgruppe
                    FROM dbo.pf_amazon_angebot_neu
                    LEFT JOIN dbo.pf_user ON pf_user.kUser = pf_amazon_angebot_neu.kUser
                    LEFT JOIN dbo.tPlattform ON tPlattform.nPlattform = pf_amazon_angebot_neu.nPlattform
                    LEFT JOIN dbo.tArtikel ON tArtikel.cArtNr = pf_amazon_angebot_neu.cSellerSKU
                    LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel
                        AND tArtikelBeschreibung.kSprache = 1 AND tArtikelBeschreibung.kPlattform = 1
                    LEFT JOIN dbo.vLagerbestandEx ON vLagerbestandEx.kArtikel = tArtikel.kArtikel
                ) AS Angebote"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY " + string.Join(", ", sortierung);

            // ToList runs the query and reads every row while the connection is still open; a lazy
            // sequence returned from here would be enumerated only after the using block had
            // disposed the connection.
            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<AmazonAufzuschaltendeAngeboteBase>(sql, parameter).ToList();
            }
        }
    }
}
