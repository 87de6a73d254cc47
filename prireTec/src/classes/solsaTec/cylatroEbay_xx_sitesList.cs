namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_xx_sites.
    /// </summary>
    public class cylatroEbay_xx_sitesList : cylatroObjectList<cylatroEbay_xx_sites>
    {
        /// <summary>Alle eBay-Seiten.</summary>
        public static cylatroEbay_xx_sitesList FindAll()
        {
            var lSeiten = new cylatroEbay_xx_sitesList();
            lSeiten.fillListFromDB("SELECT * FROM ebay_xx_sites", true);
            return lSeiten;
        }

        /// <summary>Die eBay-Seite mit der Nummer (keine oder eine).</summary>
        public static cylatroEbay_xx_sitesList FindBySiteID(int nSiteId)
        {
            var lSeiten = new cylatroEbay_xx_sitesList();
            lSeiten.fillListFromDB("SELECT * FROM ebay_xx_sites WHERE SiteID = @SiteID", true, new pelriTix("@SiteID", nSiteId));
            return lSeiten;
        }
    }
}
