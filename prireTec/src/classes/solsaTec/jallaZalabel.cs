namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus dbo.tArtikelLabel: ein Label (tLabel) an einem Artikel (kArtikel).
    /// </summary>
    public class jallaZalabel : cylatroObject
    {
        public jallaZalabel()
            : base("dbo.tArtikelLabel", "kArtikel", "kLabel")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int kLabel
        {
            get { return getInt("kLabel"); }
            set { set("kLabel", value); }
        }
    }
}
