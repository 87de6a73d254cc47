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
    }
}
