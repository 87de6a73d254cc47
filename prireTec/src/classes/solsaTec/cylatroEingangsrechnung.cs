namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEingangsrechnung.
    /// </summary>
    public partial class cylatroEingangsrechnung : cylatroObject
    {
        public cylatroEingangsrechnung()
            : base("tEingangsrechnung", "kEingangsrechnung")
        {
        }

        public int kAnsprechpartner
        {
            get { return getInt("kAnsprechpartner"); }
            set { set("kAnsprechpartner", value); }
        }
    }
}
