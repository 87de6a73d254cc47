namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_shop_category (in keiner Datei; geschrieben für die Auswahl der Shop-Kategorie eines
    /// eBay-Kontos, EbayShopKategorieController und EbayShopKategorieService).
    /// </summary>
    public class cylatroEbay_shop_categoryList : cylatroObjectList<cylatroEbay_shop_category>
    {
        /// <summary>Die Shop-Kategorien des eBay-Kontos.</summary>
        public void fillByEbayUser(int kEbayUser)
        {
            fillListFromDB("SELECT * FROM dbo.ebay_shop_category WHERE ebay_shop_category.kEbayUser = @kEbayUser", true, new pelriTix("@kEbayUser", kEbayUser));
        }
    }
}
