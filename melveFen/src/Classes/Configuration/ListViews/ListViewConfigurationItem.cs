using System;
using System.Collections.Generic;
using prireTec;
using prireTec.classes.solsaTec;
using static prireTec.classes.solsaTec.cylatroConfigurationBase;

namespace melveFen.Classes.Configuration.ListViews
{
    /// <summary>
    /// The saved layout of a list (its columns) for the logged-in user at this workstation.
    /// </summary>
    public class ListViewConfigurationItem : IConfigItem
    {
        public ListViewConfigurationItem()
        {
        }

        public ListViewConfigurationItem(int nConfigurationElement)
        {
            ConfigurationElement = nConfigurationElement;
            kBenutzer = DB.kAngemeldeterBenutzer;
            Arbeitsplatz = Environment.MachineName;
        }

        public int kConfiguration { get; set; }

        public int kBenutzer { get; set; }

        public string Arbeitsplatz { get; set; }

        public ConfigurationElementType ConfigurationsTyp => ConfigurationElementType.ListView;

        public int ConfigurationElement { get; set; }

        public List<ListViewColumnConfigurationItem> SpaltenConfiguration { get; set; } = new List<ListViewColumnConfigurationItem>();

        /// <summary>
        /// Takes over the key, user and workstation of the row the layout was read from.
        /// </summary>
        public void ApplyCylatroConfigurationFromDb(cylatroConfiguration configEntryFromDb)
        {
            kConfiguration = configEntryFromDb.kConfiguration;
            kBenutzer = configEntryFromDb.kBenutzer;
            Arbeitsplatz = configEntryFromDb.cArbeitsplatz;
            ConfigurationElement = configEntryFromDb.nConfigurationElement;
        }
    }
}
