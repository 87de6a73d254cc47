namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelEpid: die eBay-Produktnummer (ePID) eines Artikels auf einem eBay-Marktplatz.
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
