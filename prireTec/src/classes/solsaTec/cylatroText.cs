namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tText: ein Vorgabetext nach seiner Art (cType, z.B. B für den Drucktext eines Auftrags).
    /// </summary>
    public partial class cylatroText : cylatroObject
    {
        public cylatroText()
            : base("tText", "kText")
        {
        }

        public int kText
        {
            get { return getInt("kText"); }
            set { set("kText", value); }
        }

        public string cType
        {
            get { return get("cType", true); }
            set { set("cType", value); }
        }

        public string cText
        {
            get { return get("cText", true); }
            set { set("cText", value); }
        }
    }
}
