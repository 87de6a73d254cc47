namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tExportNutzerVariableWert: der Wert einer Nutzervariablen der Exportvorlagen für eine Firma
    /// (kFirma 0: der Wert für alle Firmen ohne eigenen).
    /// </summary>
    public class cylatroExportnutzervariablewert : cylatroObject
    {
        public cylatroExportnutzervariablewert()
            : base("tExportNutzerVariableWert", "kExportNutzerVariableWert")
        {
        }

        public int kExportNutzerVariableWert
        {
            get { return getInt("kExportNutzerVariableWert"); }
            set { set("kExportNutzerVariableWert", value); }
        }

        public int kExportNutzerVariable
        {
            get { return getInt("kExportNutzerVariable"); }
            set { set("kExportNutzerVariable", value); }
        }

        public long kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public string cWert
        {
            get { return get("cWert", true); }
            set { set("cWert", value); }
        }

        /// <summary>Die Spalte der Werteliste: die Firma (ihr Schlüssel, die Liste zeigt ihren Namen).</summary>
        [System.ComponentModel.DisplayName("Firma")]
        public long Firma
        {
            get { return kFirma; }
        }

        /// <summary>Die Spalte der Werteliste: der Wert, dort bearbeitet.</summary>
        [System.ComponentModel.DisplayName("Wert")]
        public string Wert
        {
            get { return cWert; }
            set { cWert = value; }
        }
    }
}
