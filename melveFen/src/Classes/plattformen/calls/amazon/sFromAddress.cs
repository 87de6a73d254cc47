/*
 * Carries a sender address that Json.NET reads and writes under the property names given.
 */
namespace melveFen.Classes.plattformen.calls.amazon
{
    using Newtonsoft.Json;

    /// <summary>
    /// With OptIn only members marked JsonProperty are serialized, so a new property without that
    /// attribute is ignored.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class sFromAddress
    {
        public sFromAddress() { }

        [JsonProperty("AddressLine1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("AddressLine2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("CountryCode")]
        public string CountryCode { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("PostalCode")]
        public string PostalCode { get; set; }

        [JsonProperty("StateOrProvinceCode")]
        public string StateOrProvinceCode { get; set; }

        /// <summary>
        /// Written as lowercase "phone", unlike the PascalCase names above.
        /// </summary>
        [JsonProperty("phone")]
        public string Phone { get; set; }
    }
}
