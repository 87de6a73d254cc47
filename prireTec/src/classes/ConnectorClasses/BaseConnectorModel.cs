using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// An entity that the shop connector sends to the Wawi, with its keys.
    /// </summary>
    public abstract class BaseConnectorModel
    {
        [JsonProperty("id")]
        public Identity Id { get; set; } = new Identity();

        /// <summary>
        /// Whether every text of the entity fits the length that its property allows (<see cref="MaxLengthAttribute"/>);
        /// otherwise the message names the texts that are too long.
        /// </summary>
        public bool StringLengthsAreValid(ref string message)
        {
            var zuLang = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.PropertyType == typeof(string))
                .Select(p => new { p.Name, Laenge = p.GetCustomAttribute<MaxLengthAttribute>()?.Length ?? 0, Wert = (string)p.GetValue(this) })
                .Where(p => p.Laenge > 0 && p.Wert != null && p.Wert.Length > p.Laenge)
                .Select(p => $"{p.Name} ist länger als {p.Laenge} Zeichen")
                .ToList();
            message = string.Join(", ", zuLang);
            return zuLang.Count == 0;
        }
    }
}
