using Newtonsoft.Json;

namespace prireTec.Tools
{
    /// <summary>
    /// Copies parts of an article (its descriptions, …) through their JSON form, so that the copy shares nothing with
    /// the original.
    /// </summary>
    public static class ArtikelCloningHelper
    {
        /// <summary>
        /// How an article's parts are written for a copy: an interface-typed value keeps its class.
        /// </summary>
        public sealed class ArtikelSerializationOptions
        {
            public JsonSerializerSettings Settings { get; } = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
        }

        /// <summary>
        /// A copy of <paramref name="value"/> read back from its JSON form; members marked <see cref="JsonIgnoreAttribute"/> stay empty.
        /// </summary>
        public static T JsonClone<T>(T value, ArtikelSerializationOptions options)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, typeof(T), options.Settings), options.Settings);
        }
    }
}
