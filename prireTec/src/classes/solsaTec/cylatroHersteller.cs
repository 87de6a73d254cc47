namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tHersteller.
    /// </summary>
    public partial class cylatroHersteller : cylatroObject
    {
        public cylatroHersteller()
            : base("tHersteller", "kHersteller")
        {
        }

        /// <summary>Lädt den Hersteller mit dem Schlüssel; ohne Datensatz bleibt er leer.</summary>
        public cylatroHersteller(int kHersteller)
            : this()
        {
            fillFromDB(kHersteller);
        }

        public int kHersteller
        {
            get { return getInt("kHersteller"); }
            set { set("kHersteller", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
