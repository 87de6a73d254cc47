namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAdressExportFelder: ein Feld (eine Spalte) einer Versanddaten-Exportvorlage (not in the first
    /// commit; written from the old shipping export <c>cylatroVersandDatenExport</c> and the conversion of its templates, which read these members; table and
    /// columns as the first commit's templates in 036 name them, the key chosen).
    /// </summary>
    public class cylatroAdressexportfelder : cylatroObject
    {
        public cylatroAdressexportfelder()
            : base("tAdressExportFelder", "kAdressExportFelder")
        {
        }

        public int kAdressExportFelder
        {
            get { return getInt("kAdressExportFelder"); }
            set { set("kAdressExportFelder", value); }
        }

        /// <summary>Die Vorlage, zu der das Feld gehört.</summary>
        public int kAdressExportVorlage
        {
            get { return getInt("kAdressExportVorlage"); }
            set { set("kAdressExportVorlage", value); }
        }

        /// <summary>Die Nummer des Feldes in der Vorlage; die erweiterten Werte hängen an ihr.</summary>
        public int nFeldNr
        {
            get { return getInt("nFeldNr"); }
            set { set("nFeldNr", value); }
        }

        /// <summary>Der Name des Feldes (die Spalte der Kopfzeile).</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Der Wert: eine Textvorlage mit Variablen oder der Schlüssel eines berechneten Wertes.</summary>
        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }

        /// <summary>Der Wert des Feldes in der Zusatzzeile.</summary>
        public string cZusatzzeile
        {
            get { return get("cZusatzzeile", true); }
            set { set("cZusatzzeile", value); }
        }

        /// <summary>Der Wert, wenn der berechnete leer ist.</summary>
        public string cStandardWert
        {
            get { return get("cStandardWert", true); }
            set { set("cStandardWert", value); }
        }

        public string cPrefix
        {
            get { return get("cPrefix", true); }
            set { set("cPrefix", value); }
        }

        public string cSuffix
        {
            get { return get("cSuffix", true); }
            set { set("cSuffix", value); }
        }

        /// <summary>Die höchste Länge des Wertes; 0: unbegrenzt.</summary>
        public int nMaxlen
        {
            get { return getInt("nMaxlen"); }
            set { set("nMaxlen", value); }
        }
    }
}
