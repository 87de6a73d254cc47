using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>Was der eBay-Angebotsimport an den Kategorien einer eBay-Seite liest.</summary>
    public partial class cylatroEbay_xx_categories
    {
        /// <summary>
        /// Die Kategorie und ihre Oberkategorien, von ihr aufwärts bis zur obersten; leer, wenn die Seite sie nicht kennt.
        /// </summary>
        public static List<cylatroEbay_xx_categories> GetPathParentCategoriesAscOrEmpty(int nCategoryId, int nSiteId)
        {
            var lPfad = new List<cylatroEbay_xx_categories>();
            var lGesehen = new HashSet<int>();
            int nAktuell = nCategoryId;
            while (lGesehen.Add(nAktuell))
            {
                var oKategorie = new cylatroEbay_xx_categories();
                if (!oKategorie.fillFromDB("SELECT * FROM dbo.ebay_xx_categories WHERE CategoryId = @CategoryId AND SiteID = @SiteID",
                        new pelriTix("@CategoryId", nAktuell), new pelriTix("@SiteID", nSiteId)))
                    break;
                lPfad.Add(oKategorie);
                if (oKategorie.CategoryParentId == nAktuell || oKategorie.CategoryParentId == 0)
                    break;
                nAktuell = oKategorie.CategoryParentId;
            }
            return lPfad;
        }
    }
}
