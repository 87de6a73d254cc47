namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAdressExportVorlage.
    /// </summary>
    public partial class cylatroAdressexportvorlage : cylatroObject
    {
        public cylatroAdressexportvorlage()
            : base("tAdressExportVorlage", "kAdressExportVorlage")
        {
        }

        /// <summary>Lädt die Vorlage mit dem Schlüssel.</summary>
        public cylatroAdressexportvorlage(int kAdressExportVorlage)
            : this()
        {
            fillFromDB(kAdressExportVorlage);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kAdressExportVorlage
        {
            get { return getInt("kAdressExportVorlage"); }
            set { set("kAdressExportVorlage", value); }
        }

        public int nStandard
        {
            get { return getInt("nStandard"); }
            set { set("nStandard", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }

        /// <summary>1: die Exportdatei beginnt mit einer Kopfzeile aus den Namen der Felder.</summary>
        public int nKopfzeile
        {
            get { return getInt("nKopfzeile"); }
            set { set("nKopfzeile", value); }
        }

        /// <summary>1: nach der Kopfzeile folgt eine Zusatzzeile aus den Zusatzzeilen-Werten der Felder.</summary>
        public int nZusatzzeile
        {
            get { return getInt("nZusatzzeile"); }
            set { set("nZusatzzeile", value); }
        }

        /// <summary>Das Trennzeichen zwischen den Feldern einer Zeile.</summary>
        public string cTrennzeichen
        {
            get { return get("cTrennzeichen", true); }
            set { set("cTrennzeichen", value); }
        }

        /// <summary>Das Dezimaltrennzeichen der Beträge.</summary>
        public string cKomma
        {
            get { return get("cKomma", true); }
            set { set("cKomma", value); }
        }

        /// <summary>Der Pfad der Exportdatei (mit den Platzhaltern [Tag], [Monat], [Jahr], [JJ], [Stunde], [Minute]).</summary>
        public string cPfad
        {
            get { return get("cPfad", true); }
            set { set("cPfad", value); }
        }
    }
}
