/*
 * Two static finders over ebay_xx_versandarten, each filling a new list and returning its lObject.
 * One returns all services of one site; the other returns every row with a given service name,
 * across all sites.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_xx_versandarten.
    /// </summary>
    public class cylatroEbay_xx_versandartenList : cylatroObjectList<cylatroEbay_xx_versandarten>
    {
        /// <summary>Die Versandservices der eBay-Seite.</summary>
        public static List<cylatroEbay_xx_versandarten> FindBySiteID(int nSiteID)
        {
            var lVersandarten = new cylatroEbay_xx_versandartenList();
            lVersandarten.fillListFromDB("SELECT * FROM dbo.ebay_xx_versandarten WHERE SiteID = @SiteID", true, new pelriTix("SiteID", nSiteID));
            return lVersandarten.lObject;
        }

        /// <summary>Der Versandservice mit dem Namen, auf jeder eBay-Seite.</summary>
        public static List<cylatroEbay_xx_versandarten> FindByShippingService(string cShippingService)
        {
            var lVersandarten = new cylatroEbay_xx_versandartenList();
            // A null name is replaced by string.Empty, so the parameter never carries null. The
            // query then matches only rows whose ShippingService equals that string.
            lVersandarten.fillListFromDB("SELECT * FROM dbo.ebay_xx_versandarten WHERE ShippingService = @ShippingService", true, new pelriTix("ShippingService", cShippingService ?? string.Empty));
            return lVersandarten.lObject;
        }
    }
}
