namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFirma.
    /// </summary>
    public partial class cylatroFirma : cylatroObject
    {
        public cylatroFirma()
            : base("tFirma", "kFirma")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }
    }
}
