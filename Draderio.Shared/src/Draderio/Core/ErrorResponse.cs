using System.Collections.Generic;
using Newtonsoft.Json;

namespace Draderio.Core
{
    /// <summary>
    /// The error body the API sends with a failed request.
    /// </summary>
    public class ErrorResponse
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("requestId")]
        public string RequestId { get; set; }

        [JsonProperty("errorCode")]
        public ErrorCode ErrorCode { get; set; } = new ErrorCode();

        [JsonProperty("errorMessages")]
        public List<ErrorMessage> ErrorMessages { get; set; } = new List<ErrorMessage>();
    }
}
