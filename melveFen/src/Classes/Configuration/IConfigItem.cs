/*
 * Defines configuration entries tied to a user key, a workstation, an element type and an element
 * number, plus elements that apply and read such entries, and a serializer that turns entries into
 * strings and back.
 */
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Configuration
{
    public interface IConfigItem
    {
        int kConfiguration { get; }
        int kBenutzer { get; }
        string Arbeitsplatz { get; }
        cylatroConfigurationBase.ConfigurationElementType ConfigurationsTyp { get; }
        int ConfigurationElement { get; }

        void ApplyCylatroConfigurationFromDb(cylatroConfiguration configEntryFromDb);
    }
    public interface IConfigurableElement
    {
        int ConfigurationElementId { get; }

        void ApplyConfiguration(IConfigItem configuration);
        IConfigItem ReadConfiguration();
    }

    public interface IConfigurationSerializer
    {
        string SerializeConfiguration(IConfigItem configuration);
        /// <summary>
        /// The type parameter is limited to configuration item types, so the caller chooses which
        /// concrete class gets rebuilt from the string.
        /// </summary>
        T DeSerializeConfiguration<T>(string objectContentString) where T : IConfigItem;
    }

}
