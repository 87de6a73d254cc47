namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelEpid (der Name folgt den Datensätzen des Artikels, tArtikel…): die ePID eines Artikels
    /// auf einer eBay-Seite, eine je Artikel und Seite.
    /// </summary>
    public class jallaZaepid : cylatroObject
    {
        public jallaZaepid()
            : base("tArtikelEpid", "kArtikel", "kSiteId")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Die eBay-Seite (ebay_xx_sites.SiteID).</summary>
        public int kSiteId
        {
            get { return getInt("kSiteId"); }
            set { set("kSiteId", value); }
        }

        public string cEpid
        {
            get { return get("cEpid", true); }
            set { set("cEpid", value); }
        }
    }
}
