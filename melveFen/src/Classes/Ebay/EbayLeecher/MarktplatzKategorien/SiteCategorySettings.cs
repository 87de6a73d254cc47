namespace melveFen.Classes.Ebay.EbayLeecher.MarktplatzKategorien
{
    /// <summary>
    /// Where the listing import puts the articles it creates, per eBay site: below which Wawi category, and whether the
    /// listings' eBay categories are created there as Wawi categories (the choices of ArtikelErstellenDialog).
    /// </summary>
    public class SiteCategorySettings
    {
        private readonly SiteInformation _siteInformation;

        public SiteCategorySettings(int kKategorie, bool createEbayCategories)
        {
            _siteInformation = new SiteInformation(kKategorie, createEbayCategories);
        }

        /// <summary>The settings of the site; the dialog's choice holds for every site.</summary>
        public SiteInformation GetSiteInformation(int siteId) => _siteInformation;

        public struct SiteInformation
        {
            public SiteInformation(int category, bool createEbayCategories)
            {
                Category = category;
                CreateEbayCategories = createEbayCategories;
            }

            /// <summary>The Wawi category the articles go to (the root of the eBay categories created).</summary>
            public int Category { get; }

            public bool CreateEbayCategories { get; }
        }
    }
}
