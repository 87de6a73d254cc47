namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandvorlage.
    /// </summary>
    public partial class cylatroVersandvorlage : cylatroObject
    {
        public cylatroVersandvorlage()
            : base("tVersandvorlage", "kVersandvorlage")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kVersandVorlage
        {
            get { return getInt("kVersandVorlage"); }
            set { set("kVersandVorlage", value); }
        }
    }
}
