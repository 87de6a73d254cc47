namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPicklistePos.
    /// </summary>
    public partial class cylatroPicklistepos : cylatroObject
    {
        public cylatroPicklistepos()
            : base("tPicklistePos", "kPicklistePos")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }
    

        public int kPicklistePos
        {
            get { return getInt("kPicklistePos"); }
            set { set("kPicklistePos", value); }
        }

        public int kLieferscheinPos
        {
            get { return getInt("kLieferscheinPos"); }
            set { set("kLieferscheinPos", value); }
        }
    }
}
