/*
 * Link from a JSON response: a target address, its relation name and an HTTP method, all strings
 * set once by the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class Link
    {
        /// <inheritdoc />
        [JsonConstructor]
        [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
        public Link(
            [JsonProperty("href")] string href,
            [JsonProperty("rel")] string rel,
            [JsonProperty("method")] string method)
        {
            Href = href;
            Rel = rel;
            Method = method;
        }

        [JsonProperty("href")]
        public string Href { get; }

        [JsonProperty("rel")]
        public string Rel { get; }

        /// <summary>
        /// The HTTP verb as text; nothing here checks its value.
        /// </summary>
        [JsonProperty("method")]
        public string Method { get; }
    }
}
