/*
 * One notification entry; Code is nullable, so an entry without a code reads as null, not 0.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls
{
    [JsonObject(MemberSerialization.OptIn)]
    public class HttpResponseNotificationMessage
    {
        [JsonProperty("severity")] public string Severity { get; set; }

        [JsonProperty("code")] public int? Code { get; set; }

        [JsonProperty("message")] public string Message { get; set; }
    }
}
