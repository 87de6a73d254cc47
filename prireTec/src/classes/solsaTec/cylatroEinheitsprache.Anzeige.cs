namespace prireTec.classes.solsaTec
{
    public partial class cylatroEinheitsprache
    {
        /// <summary>Die Sprache des Namens (cNameDeu aus tSpracheUsed), wie die Einheitenverwaltung sie zeigt.</summary>
        public string Sprache
        {
            get { return get("Sprache", true); }
        }

        /// <summary>Der Name der Einheit in dieser Sprache (cName).</summary>
        public string Einheit
        {
            get { return cName; }
            set { cName = value; }
        }
    }
}
