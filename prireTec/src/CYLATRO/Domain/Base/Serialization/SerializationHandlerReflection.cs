using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace CYLATRO.Domain.Base.Serialization
{
    /// <summary>
    /// Meldet für JSON an, dass Objekte ohne eigenen Handler über ihre öffentlichen Eigenschaften (Reflection) geschrieben und gelesen werden.
    /// </summary>
    public static class SerializationHandlerReflection
    {
        public static void Register()
        {
            System.Func<JsonSerializerSettings> fVorher = JsonConvert.DefaultSettings;
            JsonConvert.DefaultSettings = () =>
            {
                JsonSerializerSettings oEinstellungen = fVorher?.Invoke() ?? new JsonSerializerSettings();
                oEinstellungen.ContractResolver = new DefaultContractResolver();
                return oEinstellungen;
            };
        }
    }
}
