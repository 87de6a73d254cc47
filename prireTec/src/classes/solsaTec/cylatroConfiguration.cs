namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tConfiguration: die gespeicherte Darstellung eines Elements (etwa der Spalten einer
    /// Liste) für einen Benutzer an einem Arbeitsplatz.
    /// </summary>
    public class cylatroConfiguration : cylatroConfigurationBase
    {
        public cylatroConfiguration()
            : base("tConfiguration", "kConfiguration")
        {
        }

        public int kConfiguration
        {
            get { return getInt("kConfiguration"); }
            set { set("kConfiguration", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public string cArbeitsplatz
        {
            get { return get("cArbeitsplatz", true); }
            set { set("cArbeitsplatz", value); }
        }

        /// <summary>Die Art des Elements (<see cref="cylatroConfigurationBase.ConfigurationElementType"/>).</summary>
        public int nConfigurationsTyp
        {
            get { return getInt("nConfigurationsTyp"); }
            set { set("nConfigurationsTyp", value); }
        }

        /// <summary>Die Nummer des Elements innerhalb seiner Art.</summary>
        public int nConfigurationElement
        {
            get { return getInt("nConfigurationElement"); }
            set { set("nConfigurationElement", value); }
        }

        /// <summary>Die Darstellung selbst, wie sie der Serialisierer schreibt.</summary>
        public string cConfiguration
        {
            get { return get("cConfiguration", true); }
            set { set("cConfiguration", value); }
        }
    }
}
