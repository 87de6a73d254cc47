/*
 * Read-only model of the error body PayPal returns for a failed request. It holds name, message,
 * debug_id, details and links as received.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    [System.Serializable]
    public sealed class RequestErrorResponse
    {
        /// <summary>
        /// Any key absent from the body leaves its property null, so Details and Links must be
        /// null-checked before they are enumerated.
        /// </summary>
        [JsonConstructor]
        public RequestErrorResponse(
            [JsonProperty("name")] string name,
            [JsonProperty("message")] string message,
            [JsonProperty("debug_id")] string debugId,
            [JsonProperty("details")] List<ErrorDetail> details,
            [JsonProperty("links")] List<Link> links
            )
        {
            Name = name;
            Message = message;
            DebugId = debugId;
            Details = details;
            Links = links;
        }

        [JsonProperty("name")]
        public string Name { get; }

        [JsonProperty("message")]
        public string Message { get; }

        [JsonProperty("debug_id")]
        public string DebugId { get; }

        [JsonProperty("details")]
        public IReadOnlyList<ErrorDetail> Details { get; }

        [JsonProperty("links")]
        public IReadOnlyList<Link> Links { get; }
    }
}
