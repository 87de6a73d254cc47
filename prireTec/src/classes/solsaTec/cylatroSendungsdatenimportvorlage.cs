namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tSendungsdatenImportVorlage: wie eine CSV-Datei mit Sendungsdaten (Trackingnummer, Versanddatum,
    /// Versandinfo je Lieferschein) zu lesen ist.
    /// </summary>
    public class cylatroSendungsdatenimportvorlage : cylatroObject, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>Meldet jeden gesetzten Wert der gebundenen Oberfläche.</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public cylatroSendungsdatenimportvorlage()
            : base("tSendungsdatenImportVorlage", "kSendungsdatenImportVorlage")
        {
        }

        /// <summary>Eine neue Vorlage; <paramref name="nIndex"/> unterscheidet ihren Namen von dem schon vergebener.</summary>
        public static cylatroSendungsdatenimportvorlage CreateNew(int nIndex)
        {
            return new cylatroSendungsdatenimportvorlage
            {
                cName = nIndex == 0 ? "Neue Vorlage" : "Neue Vorlage " + nIndex,
                cBeschreibung = string.Empty,
                cTrennzeichen = ";",
                cDatumsFormat = "dd.MM.yyyy",
                nKopfzeilen = 1,
                nSpalteId = 1,
                nSpalteTrackingNummer = 2,
                nSpalteVersandDatum = 3,
                nSpalteVersandInfo = 4
            };
        }

        public int kSendungsdatenImportVorlage
        {
            get { return getInt("kSendungsdatenImportVorlage"); }
            set { Setze("kSendungsdatenImportVorlage", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { Setze("cName", value); }
        }

        /// <summary>Die Spalte der Vorlagenliste: der Name der Vorlage.</summary>
        [System.ComponentModel.DisplayName("Bezeichnung")]
        public string bezeichnung
        {
            get { return cName; }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { Setze("cBeschreibung", value); }
        }

        /// <summary>Das Trennzeichen der Spalten; nur sein erstes Zeichen gilt.</summary>
        public string cTrennzeichen
        {
            get { return get("cTrennzeichen", true); }
            set { Setze("cTrennzeichen", value); }
        }

        /// <summary>Das Format des Versanddatums (leer: das der Oberfläche).</summary>
        public string cDatumsFormat
        {
            get { return get("cDatumsFormat", true); }
            set { Setze("cDatumsFormat", value); }
        }

        /// <summary>Die Zeilen am Anfang der Datei, die keine Sendung sind.</summary>
        public int nKopfzeilen
        {
            get { return getInt("nKopfzeilen"); }
            set { Setze("nKopfzeilen", value); }
        }

        /// <summary>Die Spalte (ab 1) der Lieferscheinnummer; 0: keine.</summary>
        public int nSpalteId
        {
            get { return getInt("nSpalteId"); }
            set { Setze("nSpalteId", value); }
        }

        public int nSpalteTrackingNummer
        {
            get { return getInt("nSpalteTrackingNummer"); }
            set { Setze("nSpalteTrackingNummer", value); }
        }

        public int nSpalteVersandDatum
        {
            get { return getInt("nSpalteVersandDatum"); }
            set { Setze("nSpalteVersandDatum", value); }
        }

        public int nSpalteVersandInfo
        {
            get { return getInt("nSpalteVersandInfo"); }
            set { Setze("nSpalteVersandInfo", value); }
        }

        private void Setze(string cName, object oWert)
        {
            set(cName, oWert);
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(cName));
        }

        public override string ToString()
        {
            return cName;
        }
    }
}
