namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tCsvSettings: die Zeichen, mit denen ein CSV-Import (<see cref="cKey"/>: die Art des Imports)
    /// seine Dateien liest.
    /// </summary>
    public class cylatroCsvsettings : cylatroObject
    {
        public cylatroCsvsettings()
            : base("tCsvSettings", "cKey")
        {
        }

        public string cKey
        {
            get { return get("cKey", true); }
            set { set("cKey", value); }
        }

        public string cDelmiter
        {
            get { return get("cDelmiter", true); }
            set { set("cDelmiter", value); }
        }

        public string cQuote
        {
            get { return get("cQuote", true); }
            set { set("cQuote", value); }
        }

        public string cEscape
        {
            get { return get("cEscape", true); }
            set { set("cEscape", value); }
        }

        public string cComment
        {
            get { return get("cComment", true); }
            set { set("cComment", value); }
        }
    }
}
