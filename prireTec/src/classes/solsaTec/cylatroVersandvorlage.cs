namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandvorlage.
    /// </summary>
    public partial class cylatroVersandvorlage : cylatroObject
    {
        public cylatroVersandvorlage()
            : base("tVersandvorlage", "kVersandvorlage")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kVersandVorlage
        {
            get { return getInt("kVersandVorlage"); }
            set { set("kVersandVorlage", value); }
        }

        /// <summary>Die Standardvorlage des Versanddatenimports (1), die das Fenster vorwählt.</summary>
        public int nStandard
        {
            get { return getInt("nStandard"); }
            set { set("nStandard", value); }
        }

        /// <summary>Das Trennzeichen der Spalten der Versanddatei.</summary>
        public string cTrennzeichen
        {
            get { return get("cTrennzeichen", true); }
            set { set("cTrennzeichen", value); }
        }

        /// <summary>Die Zeile (ab 1), mit der die Daten beginnen; die Zeilen davor sind Kopfzeilen.</summary>
        public int nAbZeile
        {
            get { return getInt("nAbZeile"); }
            set { set("nAbZeile", value); }
        }

        /// <summary>Die Spalte (ab 1) des Versanddatums; 0: keine, das Datum ist heute.</summary>
        public int nVersandt
        {
            get { return getInt("nVersandt"); }
            set { set("nVersandt", value); }
        }

        /// <summary>Die Spalte (ab 1) der Sendungsnummer; 0: keine.</summary>
        public int nIdentcode
        {
            get { return getInt("nIdentcode"); }
            set { set("nIdentcode", value); }
        }

        /// <summary>Die Spalte (ab 1) des Hinweises zum Versand; 0: keine.</summary>
        public int nVersandInfo
        {
            get { return getInt("nVersandInfo"); }
            set { set("nVersandInfo", value); }
        }

        /// <summary>Die Spalte (ab 1) der Lieferscheinnummer; 0: keine.</summary>
        public int nLieferscheinNr
        {
            get { return getInt("nLieferscheinNr"); }
            set { set("nLieferscheinNr", value); }
        }

        /// <summary>Die Spalte (ab 1) des internen Schlüssels des Lieferscheins (kLieferschein); 0: keine.</summary>
        public int nIntKey
        {
            get { return getInt("nIntKey"); }
            set { set("nIntKey", value); }
        }

        /// <summary>Das Format des Versanddatums in der Datei (wie DateTime.ParseExact es liest).</summary>
        public string cDateFormat
        {
            get { return get("cDateFormat", true); }
            set { set("cDateFormat", value); }
        }

        /// <summary>Der Logistiker (tLogistik), dessen Pakete die Datei meldet.</summary>
        public int kLogistik
        {
            get { return getInt("kLogistik"); }
            set { set("kLogistik", value); }
        }
    }
}
