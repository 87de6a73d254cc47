using Newtonsoft.Json;
using prireTec;

namespace CYLATRO.Domain.Base.Serialization
{
    /// <summary>
    /// Meldet für JSON an, dass Datensätze (<see cref="cylatroObject"/>) mit allen ihren Werten geschrieben und gelesen werden, auch denen
    /// ohne eigene Eigenschaft (<see cref="cylatroObjectJsonConverter"/>).
    /// </summary>
    public static class SerializationHandlerVirtualPropertiesObject
    {
        public static void Register()
        {
            System.Func<JsonSerializerSettings> fVorher = JsonConvert.DefaultSettings;
            JsonConvert.DefaultSettings = () =>
            {
                JsonSerializerSettings oEinstellungen = fVorher?.Invoke() ?? new JsonSerializerSettings();
                oEinstellungen.Converters.Add(new cylatroObjectJsonConverter());
                return oEinstellungen;
            };
        }
    }
}
