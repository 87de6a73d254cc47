namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAnsprechpartner.
    /// </summary>
    public partial class cylatroAnsprechpartner : cylatroObject
    {
        public cylatroAnsprechpartner()
            : base("tAnsprechpartner", "kAnsprechpartner")
        {
        }

        public string cAnrede
        {
            get { return get("cAnrede", true); }
            set { set("cAnrede", value); }
        }

        public string cMail
        {
            get { return get("cMail", true); }
            set { set("cMail", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cVorName
        {
            get { return get("cVorName", true); }
            set { set("cVorName", value); }
        }

        public int kAnsprechpartner
        {
            get { return getInt("kAnsprechpartner"); }
            set { set("kAnsprechpartner", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroAnsprechpartner(long kAnsprechpartner)
            : this()
        {
            fillFromDB((int)kAnsprechpartner);
        }
    }
}
