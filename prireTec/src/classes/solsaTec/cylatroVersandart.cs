namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandArt.
    /// </summary>
    public partial class cylatroVersandart : cylatroObject
    {
        public cylatroVersandart()
            : base("tVersandArt", "kVersandArt")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kVersandArt
        {
            get { return getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        public int nEigeneVersandart
        {
            get { return getInt("nEigeneVersandart"); }
            set { set("nEigeneVersandart", value); }
        }
    }
}
