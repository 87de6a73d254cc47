namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tXMLBestellImport: eine abgelegte XML-Datei mit Bestellungen, die der Auftragsimport einliest.
    /// </summary>
    public partial class cylatroXmlbestellimport : cylatroObject
    {
        public cylatroXmlbestellimport()
            : base("tXMLBestellImport", "kXMLBestellImport")
        {
        }

        public int kXMLBestellImport
        {
            get { return getInt("kXMLBestellImport"); }
            set { set("kXMLBestellImport", value); }
        }

        /// <summary>Die XML-Datei.</summary>
        public string cText
        {
            get { return get("cText", true); }
            set { set("cText", value); }
        }

        /// <summary>Die Plattform der Bestellungen (cylatroPlattform.PlattformTyp).</summary>
        public int nPlattform
        {
            get { return getInt("nPlattform"); }
            set { set("nPlattform", value); }
        }

        /// <summary>1: zu jedem Auftrag eine Rechnung erstellen.</summary>
        public int nRechnung
        {
            get { return getInt("nRechnung"); }
            set { set("nRechnung", value); }
        }
    }
}
