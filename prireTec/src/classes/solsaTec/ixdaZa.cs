namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlungsart.
    /// </summary>
    public partial class ixdaZa : cylatroObject
    {
        public ixdaZa()
            : base("tZahlungsart", "kZahlungsart")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }
    }
}
