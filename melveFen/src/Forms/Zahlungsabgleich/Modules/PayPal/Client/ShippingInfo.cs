/*
 * Read-only JSON model that pairs a shipping name with an Address. Both are taken as given from
 * the name and address keys.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class ShippingInfo
    {
        [JsonConstructor]
        public ShippingInfo(
            [JsonProperty("name")] string name,
            [JsonProperty("address")] Address address
            )
        {
            Name = name;
            Address = address;
        }

        [JsonProperty("name")]
        public string Name { get; }

        [JsonProperty("address")]
        public Address Address { get; }
    }
}
