/*
 * Builds a SELECT over a derived table of pending Amazon offer changes, then filters and sorts it
 * by the aliased column names. Sorting comes only from a fixed list of names, and values go as
 * parameters. Each call opens its own connection and closes it once the rows are read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichAngebotsListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository.SqlBuilder
{
    /// <summary>
    /// Reads the offers to reconcile: the Amazon offers (pf_amazon_angebot) whose extension (pf_amazon_angebot_ext) holds a
    /// change the next reconcile sends (nDelete, fPreis, fVersandkosten, nMaxBestand: the columns the list's undo clears or
    /// keeps), with the article of the SKU and the currency of the marketplace (tPlattform.cWaehrung), narrowed by the
    /// list's filter and sorted by its columns, the values as parameters.
    /// </summary>
    public class AmazonAbgleichAngebotsRepository
    {
        /// <summary>The columns the list may sort by (the rows' properties).</summary>
        private static readonly string[] Sortierspalten =
        {
            "Itemname", "SellerSku", "ArtNr", "Name", "Plattform", "Asin1", "Price", "Preis", "Quantity", "MaxBestand", "Versandkosten"
        };

        /// <summary>
        /// A row is listed only if its extension asks for deletion, holds a price, holds shipping
        /// costs, or has a maximum stock other than zero (a null maximum counts as zero).
        /// </summary>
        public IEnumerable<AmazonAbgleichAngebotBase> FindAll(AmazonAbgleichAngebotsFilter filter)
        {
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            // pf_user is joined outside the derived table, so this filter can use the account
            // name. Offers without an account drop out once an account is chosen.
            if (filter.AmazonUserForBinding is string amazonUser)
            {
                parameter.Add("@AmazonUser", amazonUser);
                bedingungen.Add("pf_user.cName = @AmazonUser");
            }
            if (!string.IsNullOrEmpty(filter.SearchText))
            {
                parameter.Add("@Suche", "%" + filter.SearchText + "%");
                // One %-wrapped parameter is tested against SKU, article number, article name and
                // item name.
                bedingungen.Add("(Angebote.SellerSku LIKE @Suche OR Angebote.ArtNr LIKE @Suche OR Angebote.Name LIKE @Suche OR Angebote.Itemname LIKE @Suche)");
            }

            // Sort names are concatenated into the SQL, so only names in Sortierspalten get
            // through and the rest are silently dropped. Example: [Preis descending, Foo
            // ascending] gives "Angebote.Preis DESC"; if nothing remains, the order is Itemname
            // ascending.
            var sortierung = (filter.Sorting ?? Enumerable.Empty<prireTec.BusinessLayer.FilterSortInfo>())
                .Where(sort => Sortierspalten.Contains(sort.PropertyName))
                .Select(sort => "Angebote." + sort.PropertyName + (sort.Direction == ListSortDirection.Descending ? " DESC" : " ASC"))
                .DefaultIfEmpty("Angebote.Itemname ASC");

            // The Id joins account key and SKU with a bar: account 3 with SKU "A-1" gives "3|A-1".
            // An offer is identified by both parts, and the extension is joined on both. The
            // derived table lets the outer WHERE and ORDER BY use the aliases.
            var sql = @"SELECT Angebote.* FROM (
                    SELECT CAST(pf_amazon_angebot.kUser AS NVARCHAR(20)) + N'|' + pf_amazon_angebot.cSellerSKU AS Id,
                        pf_amazon_angebot.cSellerSKU AS AmazonAngebotId, pf_amazon_angebot.kUser AS UserId,
                        pf_amazon_angebot.cItemName AS Itemname, pf_amazon_angebot.cSellerSKU AS SellerSku, tArtikel.cArtNr AS ArtNr,
                        tArtikelBeschreibung.cName AS Name, pf_amazon_angebot.nPlattform AS Plattform, pf_amazon_angebot.cASIN1 AS Asin1,
                        pf_amazon_angebot.fPrice AS Price, pf_amazon_angebot_ext.fPreis AS Preis, tPlattform.cWaehrung AS Waehrung, pf_amazon_angebot.nQuantity AS Quantity,
                        pf_amazon_angebot_ext.nMaxBestand AS MaxBestand, pf_amazon_angebot_ext.fVersandkosten AS Versandkosten
                    FROM dbo.pf_amazon_angebot
                    JOIN dbo.pf_amazon_angebot_ext ON pf_amazon_angebot_ext.kUser = pf_amazon_angebot.kUser
                        AND pf_amazon_angebot_ext.cSellerSKU = pf_amazon_angebot.cSellerSKU
                    LEFT JOIN dbo.tPlattform ON tPlattform.nPlattform = pf_amazon_angebot.nPlattform
                    LEFT JOIN dbo.tArtikel ON tArtikel.cArtNr = pf_amazon_angebot.cSellerSKU
                    LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel
                        AND tArtikelBeschreibung.kSprache = 1 AND tArtikelBeschreibung.kPlattform = 1
                    WHERE pf_amazon_angebot_ext.nDelete = 1 OR pf_amazon_angebot_ext.fPreis IS NOT NULL
                        OR pf_amazon_angebot_ext.fVersandkosten IS NOT NULL OR ISNULL(pf_amazon_angebot_ext.nMaxBestand, 0) <> 0
                ) AS Angebote
                LEFT JOIN dbo.pf_user ON pf_user.kUser = Angebote.UserId"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY " + string.Join(", ", sortierung);

            // ToList must run inside the using block, so all rows are read before the connection
            // is disposed.
            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<AmazonAbgleichAngebotBase>(sql, parameter).ToList();
            }
        }
    }
}
