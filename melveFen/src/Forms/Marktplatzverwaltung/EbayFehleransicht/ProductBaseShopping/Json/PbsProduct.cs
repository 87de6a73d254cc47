/*
 * Maps one product object from JSON, nesting GTIN lists, attributes and images. Unlike PbsGtin,
 * the two list properties have no default, so they are null when the JSON omits them.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.Json;

public class PbsProduct {
    [JsonProperty("type")]
    public string Type { get; set; }

    [JsonProperty("title")]
    public string Title { get; set; }

    [JsonProperty("epid")]
    public string Epid { get; set; }

    [JsonProperty("ebayProductURL")]
    public string EbayProductURL { get; set; }

    [JsonProperty("GTIN")]
    public PbsGtin Gtins { get; set; }

    [JsonProperty("attributeList")]
    public IList<PbsAttribute> AttributeList { get; set; }

    [JsonProperty("imageList")]
    public IList<PbsImage> ImageList { get; set; }

    /// <summary>
    /// A non-nullable int, so it reads 0 when the key is absent, and a JSON null makes
    /// deserialization fail.
    /// </summary>
    [JsonProperty("primaryCategoryID")]
    public int PrimaryCategoryId { get; set; }
}
