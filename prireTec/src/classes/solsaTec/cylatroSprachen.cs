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

        /// <summary>Der dreibuchstabige ISO-Code der Sprache (ger).</summary>
        public string cISO
        {
            get { return get("cISO", true); }
            set { set("cISO", value); }
        }

        /// <summary>Der zweibuchstabige ISO-Code der Sprache (de).</summary>
        public string cISO2
        {
            get { return get("cISO2", true); }
            set { set("cISO2", value); }
        }
    }
}
