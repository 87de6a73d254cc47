namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelSichtbarkeit: eine Kundengruppe, die den Artikel im Shop nicht sieht.
    /// </summary>
    public class jallaZasichtbarkeit : cylatroObject
    {
        public jallaZasichtbarkeit()
            : base("tArtikelSichtbarkeit", "kArtikel", "kKundenGruppe", "kShop")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }
    }
}
