namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWaehrung.
    /// </summary>
    public partial class cylatroWaehrung : cylatroObject
    {
        public cylatroWaehrung()
            : base("tWaehrung", "kWaehrung")
        {
        }

        public string cEAMapping
        {
            get { return get("cEAMapping", true); }
            set { set("cEAMapping", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
