namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelAttribut: ein Attribut (tAttribut) am Artikel, für einen Shop oder für alle (kShop 0);
    /// seine Werte stehen in tArtikelAttributSprache.
    /// </summary>
    public class jallaZaattribut : cylatroObject
    {
        public jallaZaattribut()
            : base("tArtikelAttribut", "kArtikelAttribut")
        {
        }

        public int kArtikelAttribut
        {
            get { return getInt("kArtikelAttribut"); }
            set { set("kArtikelAttribut", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kAttribut
        {
            get { return getInt("kAttribut"); }
            set { set("kAttribut", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }
    }
}
