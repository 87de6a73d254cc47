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

        /// <summary>Lädt die Buchungsart mit dem Schlüssel.</summary>
        public cylatroBuchungsart(int kBuchungsart)
            : this()
        {
            fillFromDB(kBuchungsart);
        }

        /// <summary>Der Schlüssel, unter dem die Buchungsart in Listen geführt wird.</summary>
        public int BrowsePK
        {
            get { return kBuchungsart; }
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
