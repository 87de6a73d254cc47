namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_ItemMapping: der Wert cValue des Felds cKey eines Angebots kItem (Schlüssel: beide).
    /// </summary>
    public class cylatroPf_amazon_itemmapping : cylatroObject
    {
        public cylatroPf_amazon_itemmapping()
            : base("pf_amazon_ItemMapping", "kItem", "cKey")
        {
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }

        public string cKey
        {
            get { return get("cKey", true); }
            set { set("cKey", value); }
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    }
}
