namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAdressExportFelderErweitert: ein erweiterter Wert eines Feldes einer Versanddaten-Exportvorlage,
    /// der für eine Zone (ein Lieferland oder das In- bzw. Ausland) und gegebenenfalls eine Versand- oder Zahlungsart gilt
    /// (not in the first commit; written from the old shipping export <c>cylatroVersandDatenExport</c>, which reads these
    /// members; table and columns as the first commit's templates in 036 name them, the key chosen).
    /// </summary>
    public class cylatroAdressexportfeldererweitert : cylatroObject
    {
        public cylatroAdressexportfeldererweitert()
            : base("tAdressExportFelderErweitert", "kAdressExportFelderErweitert")
        {
        }

        public int kAdressExportFelderErweitert
        {
            get { return getInt("kAdressExportFelderErweitert"); }
            set { set("kAdressExportFelderErweitert", value); }
        }

        public int kAdressExportVorlage
        {
            get { return getInt("kAdressExportVorlage"); }
            set { set("kAdressExportVorlage", value); }
        }

        /// <summary>Die Nummer des Feldes der Vorlage (<see cref="cylatroAdressexportfelder.nFeldNr"/>).</summary>
        public int nFeldNr
        {
            get { return getInt("nFeldNr"); }
            set { set("nFeldNr", value); }
        }

        /// <summary>Die Versand- oder Zahlungsart, für die der Wert gilt, oder ein Schwellwert.</summary>
        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Das Lieferland oder die Zone, für die der Wert gilt.</summary>
        public string cZone
        {
            get { return get("cZone", true); }
            set { set("cZone", value); }
        }

        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }
    }
}
