using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The cross-selling of a shop's product: the products offered with it, group by group.
    /// </summary>
    public class CrossSelling : BaseConnectorModel
    {
        [JsonProperty("productId")]
        public Identity ProductId { get; set; } = new Identity();

        [JsonProperty("items")]
        public List<CrossSellingItem> Items { get; set; } = new List<CrossSellingItem>();
    }
}
