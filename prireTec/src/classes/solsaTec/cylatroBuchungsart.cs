namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBuchungsart.
    /// </summary>
    public partial class cylatroBuchungsart : cylatroBuchungsartBase
    {
        public cylatroBuchungsart()
            : base("tBuchungsart", "kBuchungsart")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kBuchungsart
        {
            get { return getInt("kBuchungsart"); }
            set { set("kBuchungsart", value); }
        }
    }
}
