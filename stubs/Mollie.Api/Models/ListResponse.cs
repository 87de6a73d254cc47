// Stand-in for Mollie.Api's list page (not served): the items Mollie embeds under the resource's name, and the next page's link.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Mollie.Api.Client;
using Mollie.Api.Models.Url;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mollie.Api.Models.List.Response
{
    public class ListResponse<T>
    {
        public int Count { get; set; }

        [JsonProperty("_embedded")]
        public JObject Embedded { get; set; }

        [JsonIgnore]
        public List<T> Items { get; set; } = new List<T>();

        [JsonProperty("_links")]
        public ListResponseLinks<T> Links { get; set; } = new ListResponseLinks<T>();

        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            var items = Embedded?.Properties().Select(p => p.Value).OfType<JArray>().FirstOrDefault();
            Items = items?.ToObject<List<T>>(JsonSerializer.Create(BaseMollieClient.JsonSettings)) ?? new List<T>();
        }
    }

    public class ListResponseLinks<T>
    {
        public UrlObjectLink<ListResponse<T>> Previous { get; set; }

        public UrlObjectLink<ListResponse<T>> Next { get; set; }
    }
}
