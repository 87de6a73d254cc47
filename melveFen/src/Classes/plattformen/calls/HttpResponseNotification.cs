/*
 * Holds the warning and error message lists of a JSON reply's notifications block, and is read
 * through HttpResponseEntity.Notification.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls
{
    [JsonObject(MemberSerialization.OptIn)]
    public class HttpResponseNotification
    {
        private List<HttpResponseNotificationMessage> _warnings;

        private List<HttpResponseNotificationMessage> _errors;

        [JsonProperty("warning")]
        public List<HttpResponseNotificationMessage> Warnings
        {
            // Created empty on first read, so callers can loop over it without a null check even
            // if the JSON had no warning field; Errors works the same way.
            get { return _warnings ?? (_warnings = new List<HttpResponseNotificationMessage>()); }
            set { _warnings = value; }
        }

        [JsonProperty("error")]
        public List<HttpResponseNotificationMessage> Errors
        {
            get { return _errors ?? (_errors = new List<HttpResponseNotificationMessage>()); }
            set { _errors = value; }
        }
    }
}
