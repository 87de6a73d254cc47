namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikel.
    /// </summary>
    public partial class jallaZa : cylatroObject
    {
        public jallaZa()
            : base("tArtikel", "kArtikel")
        {
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public jallaZa(long kArtikel)
            : this()
        {
            fillFromDB((int)kArtikel);
        }
    }
}
