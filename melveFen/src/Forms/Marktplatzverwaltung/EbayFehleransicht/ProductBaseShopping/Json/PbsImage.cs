/*
 * Maps one JSON image entry. Width and height stay as strings and are not parsed.
 */
using Newtonsoft.Json;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.Json;

public class PbsImage {
    [JsonProperty("url")]
    public string Url { get; set; }

    [JsonProperty("width")]
    public string Breite { get; set; }

    [JsonProperty("height")]
    public string Hoehe { get; set; }
}
