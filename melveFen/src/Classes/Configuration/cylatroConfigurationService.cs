using prireTec;
using prireTec.classes.solsaTec;
using static prireTec.classes.solsaTec.cylatroConfigurationBase;

namespace melveFen.Classes.Configuration
{
    /// <summary>
    /// Reads and writes the layouts of elements (tConfiguration), one row per user, workstation, kind and
    /// element.
    /// </summary>
    public static class cylatroConfigurationService
    {
        private static readonly IConfigurationSerializer oSerializer = new ConfigurationSerializer();

        /// <summary>
        /// The layout saved for the logged-in user at this workstation; the type's default when there is
        /// none.
        /// </summary>
        public static T LoadConfigurationFromDatabase<T>(ConfigurationElementType eTyp, int nConfigurationElement) where T : IConfigItem
        {
            var oEintrag = new cylatroConfiguration();
            if (!oEintrag.fillFromDB(
                    "SELECT * FROM tConfiguration WHERE kBenutzer = @kBenutzer AND cArbeitsplatz = @cArbeitsplatz" +
                    " AND nConfigurationsTyp = @nConfigurationsTyp AND nConfigurationElement = @nConfigurationElement",
                    new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer),
                    new pelriTix("@cArbeitsplatz", System.Environment.MachineName),
                    new pelriTix("@nConfigurationsTyp", (int)eTyp),
                    new pelriTix("@nConfigurationElement", nConfigurationElement)))
            {
                return default(T);
            }

            T oConfiguration = oSerializer.DeSerializeConfiguration<T>(oEintrag.cConfiguration);
            oConfiguration.ApplyCylatroConfigurationFromDb(oEintrag);
            return oConfiguration;
        }

        /// <summary>
        /// Writes the layout into its row (a new one when it has no key yet).
        /// </summary>
        public static void SaveConfigurationToDatabase(IConfigItem configuration)
        {
            var oEintrag = new cylatroConfiguration
            {
                kConfiguration = configuration.kConfiguration,
                kBenutzer = configuration.kBenutzer,
                cArbeitsplatz = configuration.Arbeitsplatz,
                nConfigurationsTyp = (int)configuration.ConfigurationsTyp,
                nConfigurationElement = configuration.ConfigurationElement,
                cConfiguration = oSerializer.SerializeConfiguration(configuration)
            };
            oEintrag.saveInDB();
        }
    }
}
