using Newtonsoft.Json;
using prireTec.classes.ConnectorClasses.Interfaces;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The checksum of a product's variations as the Wawi stored them, handed back to the shop connector with the
    /// acknowledgement: the connector sees by it whether the variations it sent changed in the Wawi. No file names its
    /// fields: the product's keys, the kind and the hash (chosen, README).
    /// </summary>
    public class ProductChecksum : IChecksum
    {
        [JsonProperty("foreignKey")]
        public Identity ForeignKey { get; set; } = new Identity();

        /// <summary>What the checksum is over ("Variation").</summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("checksum")]
        public string Checksum { get; set; }
    }
}
