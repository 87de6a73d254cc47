using Newtonsoft.Json;

namespace Draderio.Core
{
    /// <summary>
    /// One message of an API error, e.g. a failed validation.
    /// </summary>
    public class ErrorMessage
    {
        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
