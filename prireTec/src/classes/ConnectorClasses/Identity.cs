using Newtonsoft.Json;
using prireTec.classes.ConnectorClasses.Interfaces;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The two keys of an entity in the shop connector's sync: the Wawi's key (host id, 0 while the Wawi does not know
    /// the entity) and the shop's own id (endpoint id). On the wire they are the fields host and endpoint.
    /// </summary>
    public class Identity : IIdentity
    {
        public Identity()
        {
        }

        public Identity(int hostId, string endpointId)
        {
            HostId = hostId;
            EndpointId = endpointId;
        }

        [JsonProperty("host")]
        public int HostId { get; set; }

        [JsonProperty("endpoint")]
        public string EndpointId { get; set; }
    }
}
