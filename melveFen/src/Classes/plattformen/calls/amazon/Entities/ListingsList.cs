/*
 * Top-level JSON wrapper whose "iventory" array fills ListingEntities; Newtonsoft adds items to
 * the getter-only list in place.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.amazon.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ListingsList
    {
        [JsonProperty("iventory")]
        public List<ListingsEntity> ListingEntities { get; } = new List<ListingsEntity>();
    }
}
