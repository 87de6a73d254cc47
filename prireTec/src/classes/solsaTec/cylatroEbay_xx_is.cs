namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Artikelmerkmal des Katalogs einer eBay-Kategorie (ebay_xx_is, wie CallEbayGetCategorySpecifics es schreibt) mit
    /// seinem Namen aus ebay_xx_isglobalname (cName).
    /// </summary>
    public class cylatroEbay_xx_is : cylatroObject
    {
        public cylatroEbay_xx_is()
            : base("ebay_xx_is", "SiteID", "CategoryId", "kName")
        {
        }
    }
}
