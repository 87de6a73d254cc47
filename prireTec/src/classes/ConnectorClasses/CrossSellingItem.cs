using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The products of one cross-selling group of a product; the group is none where the shop has no groups.
    /// </summary>
    public class CrossSellingItem
    {
        [JsonProperty("crossSellingGroupId")]
        public Identity CrossSellingGroupId { get; set; }

        [JsonProperty("productIds")]
        public List<Identity> ProductIds { get; set; } = new List<Identity>();
    }
}
