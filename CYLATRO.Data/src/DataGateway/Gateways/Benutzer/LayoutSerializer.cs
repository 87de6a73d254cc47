using Newtonsoft.Json;

namespace CYLATRO.Data.DataGateway.Gateways.Benutzer
{
    /// <summary>
    /// Turns a user's layout into the text stored in tUserlayout.cWert and back.
    /// </summary>
    public static class LayoutSerializer
    {
        public static string Serialize<T>(T layout)
        {
            return JsonConvert.SerializeObject(layout);
        }

        /// <summary>
        /// An empty value gives <paramref name="fallback" />.
        /// </summary>
        public static T Deserialize<T>(string value, T fallback)
        {
            if (string.IsNullOrEmpty(value))
            {
                return fallback;
            }

            var layout = JsonConvert.DeserializeObject<T>(value);
            return layout == null ? fallback : layout;
        }
    }
}
