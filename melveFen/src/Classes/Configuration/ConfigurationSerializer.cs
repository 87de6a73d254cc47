using Newtonsoft.Json;

namespace melveFen.Classes.Configuration
{
    /// <summary>
    /// Writes a layout as JSON text and reads it back as the type the caller names.
    /// </summary>
    public class ConfigurationSerializer : IConfigurationSerializer
    {
        public string SerializeConfiguration(IConfigItem configuration)
        {
            return JsonConvert.SerializeObject(configuration);
        }

        public T DeSerializeConfiguration<T>(string objectContentString) where T : IConfigItem
        {
            return JsonConvert.DeserializeObject<T>(objectContentString);
        }
    }
}
