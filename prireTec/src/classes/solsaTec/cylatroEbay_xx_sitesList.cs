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
    }
}
