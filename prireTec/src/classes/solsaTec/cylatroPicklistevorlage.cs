namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPicklisteVorlage.
    /// </summary>
    public partial class cylatroPicklistevorlage : cylatroObject
    {
        public cylatroPicklistevorlage()
            : base("tPicklisteVorlage", "kPicklisteVorlage")
        {
        }

        public int kPicklisteVorlage
        {
            get { return getInt("kPicklisteVorlage"); }
            set { set("kPicklisteVorlage", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
