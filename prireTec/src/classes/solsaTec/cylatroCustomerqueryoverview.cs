namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tCustomerQueryOverview: eine eigene Übersicht eines Bereichs (Einkauf, Verkauf, …) mit ihrem
    /// Namen, Symbol, ihrer Gruppe, Abfrage und Position.
    /// </summary>
    public class cylatroCustomerqueryoverview : cylatroObject
    {
        public cylatroCustomerqueryoverview()
            : base("tCustomerQueryOverview", "kCustomerQueryOverview")
        {
        }

        public int kCustomerQueryOverview
        {
            get { return getInt("kCustomerQueryOverview"); }
            set { set("kCustomerQueryOverview", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public byte[] bIcon
        {
            get
            {
                cylatroMember oMember = getMember("bIcon");
                return oMember == null ? null : oMember.getDbWert() as byte[];
            }
            set { set("bIcon", value); }
        }

        /// <summary>Die Gruppe des Bereichs, unter der die Übersicht steht.</summary>
        public int kParent
        {
            get { return getInt("kParent"); }
            set { set("kParent", value); }
        }

        public string cQueryText
        {
            get { return get("cQueryText", true); }
            set { set("cQueryText", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }
    }
}
