namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tErloeskonten: ein Erlöskonto, das einem Artikel zugeordnet werden kann.
    /// </summary>
    public partial class cylatroErloeskonten : cylatroObject
    {
        public cylatroErloeskonten()
            : base("tErloeskonten", "kErloeskonten")
        {
        }

        public int kErloeskonten
        {
            get { return getInt("kErloeskonten"); }
            set { set("kErloeskonten", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
