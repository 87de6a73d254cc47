/*
 * Maps a JSON reply with the status, successful, request_id and notifications fields; opt-in mode
 * means only these attributed properties are read or written.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls
{
    [JsonObject(MemberSerialization.OptIn)]
    public class HttpResponseEntity
    {
        [JsonProperty("status")] public int Status { get; set; }

        [JsonProperty("successful")] public bool Successful { get; set; }

        [JsonProperty("request_id")] public string RequestId { get; set; }

        private HttpResponseNotification _notification;

        [JsonProperty("notifications")]
        public HttpResponseNotification Notification
        {
            // Creates an empty notification object on first read, so the getter never returns
            // null, even after null is assigned.
            get { return _notification ?? (_notification = new HttpResponseNotification()); }
            set { _notification = value; }
        }
    }
}
