namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAttributSprache: der Name eines Attributs (eigenen Felds) in einer Sprache.
    /// </summary>
    public partial class cylatroAttributsprache : cylatroObject
    {
        public cylatroAttributsprache()
            : base("tAttributSprache", "kAttribut", "kSprache")
        {
        }

        public int kAttribut
        {
            get { return getInt("kAttribut"); }
            set { set("kAttribut", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
