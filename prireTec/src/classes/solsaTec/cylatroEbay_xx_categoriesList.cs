/*
 * Loads ebay_xx_categories rows in several ways: children of a parent, a set of ids, rows by
 * ProductRequiredEnabled, the path up to the top level, categories used by listed or unlisted
 * ebay_item rows, and the parents of a set of ids. Instance methods fill this list in place.
 * Static finders build a new list and return its lObject. Every query except
 * FindByProductRequiredEnabled filters on SiteID alongside CategoryId.
 */
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_xx_categories.
    /// </summary>
    public class cylatroEbay_xx_categoriesList : cylatroObjectList<cylatroEbay_xx_categories>
    {
        /// <summary>Die Unterkategorien der Kategorie im Marktplatz (0: die Hauptkategorien), nach Namen geordnet.</summary>
        public void getUnterKategorien(int nCategoryParentId, int nSiteId)
        {
            // A parent of 0 selects the level-1 categories instead of the children of 0. For any
            // other parent, CategoryId <> CategoryParentId drops a top category that is its own
            // parent, so it does not list itself. @CategoryParentId is passed in both branches,
            // but the first query does not use it.
            fillListFromDB(nCategoryParentId == 0
                    ? "SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryLevel = 1 ORDER BY CategoryName"
                    : "SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryParentId = @CategoryParentId AND CategoryId <> CategoryParentId ORDER BY CategoryName",
                true, new pelriTix("@SiteID", nSiteId), new pelriTix("@CategoryParentId", nCategoryParentId));
        }

        /// <summary>Die Kategorien mit den Nummern im Marktplatz.</summary>
        public static System.Collections.Generic.IList<cylatroEbay_xx_categories> FindByCategoryIds(System.Collections.Generic.IEnumerable<int> aCategoryIds, int nSiteId)
        {
            var lKategorien = new cylatroEbay_xx_categoriesList();
            var aParameter = new System.Collections.Generic.List<pelriTix> { new pelriTix("@SiteID", nSiteId) };
            foreach (int nCategoryId in aCategoryIds)
            {
                // Each id gets a parameter named from the current count. Ids 5 and 9 become @c1
                // and @c2, giving IN (@c1, @c2).
                aParameter.Add(new pelriTix("@c" + aParameter.Count, nCategoryId));
            }
            // With no ids, Count stays 1 and no query runs, so an empty lObject is returned.
            // Skip(1) leaves @SiteID out of the IN list.
            if (aParameter.Count > 1)
            {
                lKategorien.fillListFromDB("SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryId IN ("
                    + string.Join(", ", aParameter.Skip(1).Select(p => p.Name)) + ")", true, aParameter.ToArray());
            }
            return lKategorien.lObject;
        }

        /// <summary>Die Kategorien, deren Spalte ProductRequiredEnabled den Wert hat (1: eBay verlangt ein Katalogprodukt).</summary>
        public static System.Collections.Generic.IList<cylatroEbay_xx_categories> FindByProductRequiredEnabled(int nProductRequiredEnabled)
        {
            var lKategorien = new cylatroEbay_xx_categoriesList();
            // There is no site filter here, so matching categories from every site are returned.
            lKategorien.fillListFromDB("SELECT * FROM ebay_xx_categories WHERE ProductRequiredEnabled = @ProductRequiredEnabled", true,
                new pelriTix("@ProductRequiredEnabled", nProductRequiredEnabled));
            return lKategorien.lObject;
        }

        /// <summary>Die Kategorie mit der Nummer im Marktplatz und ihre Oberkategorien bis zur Hauptkategorie, von oben nach unten.</summary>
        public void getPfad(int nCategoryId, int nSiteId)
        {
            // The recursive CTE starts at the given category and, on each step, joins the row on
            // the same site whose CategoryId is the previous CategoryParentId. Pfad.CategoryLevel
            // > 1 stops the recursion at level 1, so a top category that is its own parent does
            // not loop. ORDER BY CategoryLevel puts the top first. An unknown category gives an
            // empty list.
            fillListFromDB(";WITH Pfad AS (SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryId = @CategoryId"
                + " UNION ALL SELECT k.* FROM ebay_xx_categories k JOIN Pfad ON k.SiteID = Pfad.SiteID AND k.CategoryId = Pfad.CategoryParentId AND Pfad.CategoryLevel > 1)"
                + " SELECT * FROM Pfad ORDER BY CategoryLevel", true, new pelriTix("@SiteID", nSiteId), new pelriTix("@CategoryId", nCategoryId));
        }
        /// <summary>Die Kategorien des Marktplatzes, in denen laufende Angebote stehen (ebay_item.PrimaryCategoryId, SiteID).</summary>
        public void getKategorienMitLaufendenAngeboten(int nSiteId)
        {
            // ItemID IS NOT NULL selects items already listed. Because IN is used, each category
            // appears once even if many items share it.
            fillListFromDB("SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryId IN"
                + " (SELECT ebay_item.PrimaryCategoryId FROM ebay_item WHERE ebay_item.SiteID = @SiteID AND ebay_item.ItemID IS NOT NULL)",
                true, new pelriTix("@SiteID", nSiteId));
        }

        /// <summary>Die Kategorien des Marktplatzes, in denen Angebotsvorlagen stehen (Angebote ohne ItemID).</summary>
        public void getKategorienMitAngebotsVorlagen(int nSiteId)
        {
            // Same query as above, but ItemID IS NULL selects items not yet listed.
            fillListFromDB("SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryId IN"
                + " (SELECT ebay_item.PrimaryCategoryId FROM ebay_item WHERE ebay_item.SiteID = @SiteID AND ebay_item.ItemID IS NULL)",
                true, new pelriTix("@SiteID", nSiteId));
        }

        /// <summary>Die Oberkategorien der Kategorien mit den Nummern im Marktplatz.</summary>
        public void getOberKategorien(System.Collections.Generic.IEnumerable<int> aCategoryIds, int nSiteId)
        {
            var aParameter = new System.Collections.Generic.List<pelriTix> { new pelriTix("@SiteID", nSiteId) };
            foreach (int nCategoryId in aCategoryIds)
            {
                aParameter.Add(new pelriTix("@c" + aParameter.Count, nCategoryId));
            }
            if (aParameter.Count > 1)
            {
                // Returns each parent row once. A top category that is its own parent returns
                // itself. A parent missing on the site adds nothing. With no ids, no query runs
                // and the list keeps its current content.
                fillListFromDB("SELECT * FROM ebay_xx_categories WHERE SiteID = @SiteID AND CategoryId IN"
                    + " (SELECT k.CategoryParentId FROM ebay_xx_categories k WHERE k.SiteID = @SiteID AND k.CategoryId IN ("
                    + string.Join(", ", aParameter.Skip(1).Select(p => p.Name)) + "))", true, aParameter.ToArray());
            }
        }
    }
}
