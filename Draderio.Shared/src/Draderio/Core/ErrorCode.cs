using Newtonsoft.Json;

namespace Draderio.Core
{
    /// <summary>
    /// Code and description of an API error.
    /// </summary>
    public class ErrorCode
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
