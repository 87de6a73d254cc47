namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEinheitSprache: der Name einer Einheit in einer Sprache.
    /// </summary>
    public partial class cylatroEinheitsprache : cylatroObject
    {
        public cylatroEinheitsprache()
            : base("tEinheitSprache", "kEinheit", "kSprache")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
