namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSprache.
    /// </summary>
    public partial class cylatroSprachen : cylatroObject
    {
        public cylatroSprachen()
            : base("tSprache", "kSprache")
        {
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public string cNameDeu
        {
            get { return get("cNameDeu", true); }
            set { set("cNameDeu", value); }
        }
    }
}
