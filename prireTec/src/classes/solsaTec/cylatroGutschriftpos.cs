namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tGutschriftPos: eine Position einer Gutschrift.
    /// </summary>
    public partial class cylatroGutschriftpos : cylatroObject
    {
        public cylatroGutschriftpos()
            : base("tGutschriftPos", "kGutschriftPos")
        {
        }

        public int tArtikel_kArtikel
        {
            get { return getInt("tArtikel_kArtikel"); }
            set { set("tArtikel_kArtikel", value); }
        }

        public decimal nAnzahl
        {
            get { return GetDecimalOrDefault("nAnzahl"); }
            set { set("nAnzahl", value); }
        }
    }
}
