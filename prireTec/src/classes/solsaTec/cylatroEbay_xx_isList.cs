namespace prireTec.classes.solsaTec
{
    /// <summary>Die Artikelmerkmale des Katalogs einer eBay-Kategorie.</summary>
    public class cylatroEbay_xx_isList : cylatroObjectList<cylatroEbay_xx_is>
    {
        /// <summary>Füllt die Liste mit den Merkmalen der Kategorie auf der Seite, jedes mit seinem Namen (cName).</summary>
        public void fillByCategoryId(int nCategoryId, int nSiteId)
        {
            fillListFromDB("SELECT ebay_xx_is.*, ebay_xx_isglobalname.cName FROM dbo.ebay_xx_is "
                + "JOIN dbo.ebay_xx_isglobalname ON ebay_xx_isglobalname.kName = ebay_xx_is.kName "
                + "WHERE ebay_xx_is.SiteID = @SiteID AND ebay_xx_is.CategoryId = @CategoryId", true,
                new pelriTix("@SiteID", nSiteId), new pelriTix("@CategoryId", nCategoryId));
        }
    }
}
