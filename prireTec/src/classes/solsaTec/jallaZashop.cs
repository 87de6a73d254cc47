namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelShop: ein Artikel in einem Webshop, einer je Artikel und Shop.
    /// </summary>
    public partial class jallaZashop : cylatroObject
    {
        public jallaZashop()
            : base("tArtikelShop", "kArtikel", "kShop")
        {
        }

        /// <summary>
        /// Der Artikel <paramref name="kArtikel"/> im Shop <paramref name="kShop"/>.
        /// </summary>
        public jallaZashop(int kArtikel, int kShop)
            : this()
        {
            this.kArtikel = kArtikel;
            this.kShop = kShop;
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>Ob der Artikel in den Shop hochgeladen werden soll (tArtikelShop.cInet = 'Y').</summary>
        public bool Upload
        {
            get { return get("cInet", true) == "Y"; }
            set { set("cInet", value ? "Y" : "N"); }
        }

        /// <summary>'Y', wenn der Artikel aus dem Shop gelöscht werden soll (tArtikelShop.cDelInet).</summary>
        public string cDelInet
        {
            get { return get("cDelInet", true); }
            set { set("cDelInet", value); }
        }
    }
}
