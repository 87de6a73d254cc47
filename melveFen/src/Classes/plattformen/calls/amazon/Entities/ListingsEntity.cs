/*
 * Maps one listing record from JSON onto the offer table entity by overriding its properties with
 * JSON names. Opt-in serialization means only annotated properties are read or written. UserId and
 * Plattform are therefore never filled from JSON.
 */
using CYLATRO.Entities.dbo.Table;
using Newtonsoft.Json;
using System;

namespace melveFen.Classes.plattformen.calls.amazon.Entities;

[JsonObject(MemberSerialization.OptIn)]
public class ListingsEntity : PfAmazonAngebotEntity
    {
    [JsonProperty("sku")]
    public override string SellerSKU { get; set; }
    [JsonProperty("itemName")]
    public override string ItemName { get; set; }
    [JsonProperty("listingId")]
    public override string ListingId { get; set; }
    [JsonProperty("price")]
    public override decimal Price { get; set; }
    [JsonProperty("quantity")]
    public override int? Quantity { get; set; }
    /// <summary>
    /// openDate is parsed with the fixed pattern yyyy-MM-dd HH:mm:ss, i.e. the date, a space and a
    /// 24-hour time to the second.
    /// </summary>
    [JsonProperty("openDate"), JsonConverter(typeof(CYLATRO.Wawi.Sync.Core.JsonDateTimeConverter), "yyyy-MM-dd HH:mm:ss")]
    public override DateTime? OpenDate { get; set; }
    [JsonProperty("itemIsMarketplace")]
    public override string ItemIsMarketplace { get; set; }
    [JsonProperty("productIdType")]
    public override byte? ProductIdType { get; set; }
    [JsonProperty("itemCondition")]
    public override byte? ItemCondition { get; set; }
    [JsonProperty("asin1")]
    public override string ASIN1 { get; set; }
    [JsonProperty("asin2")]
    public override string ASIN2 { get; set; }
    [JsonProperty("asin3")]
    public override string ASIN3 { get; set; }
    [JsonProperty("willShipInternationally")]
    public override byte? WillShipInternationally { get; set; }
    [JsonProperty("expeditedShipping")]
    public override string ExpeditedShipping { get; set; }
    [JsonProperty("productId")]
    public override string ProductId { get; set; }
    [JsonProperty("fulfillmentChannel")]
    public override string FulfillmentChannel { get; set; }
    [JsonProperty("changedPrice")]
    public override byte? ChangedPrice { get; set; }
    [JsonProperty("changedQuantity")]
    public override byte? ChangedQuantity { get; set; }
    [JsonProperty("shippingGroup")]
    public override string ShippingGroup { get; set; }
    /// <summary>
    /// These two are left out of JSON under opt-in serialization, so after deserializing they hold
    /// 0 unless code sets them.
    /// </summary>
    public override int UserId { get; set; }
    public override int Plattform { get; set; }
    }
