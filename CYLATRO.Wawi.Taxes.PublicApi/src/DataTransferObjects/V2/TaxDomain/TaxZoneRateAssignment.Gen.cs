/*
 * Read model of one assignment under a TaxZoneRate. It names a rate through TaxRateId, an optional
 * product group, an optional shipping method and a required line item type, and it gives the
 * assignment its own four tax code keys. Compared with SaveTaxConfigurationTaxRateAssignment, it
 * adds TaxRateId and drops Required from the tax code keys.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class TaxZoneRateAssignment : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    /// <summary>
    /// TaxRateId refers to a rate by key; nothing in this class ties it to the TaxZoneRate whose
    /// list holds the entry.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxRateId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuersatzKey TaxRateId { get; set; }
    /// <summary>
    /// ProductGroupId and ShippingMethodId carry no Required, so an entry may leave either one
    /// unset.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ProductGroupId")]
    public global::CYLATRO.Data.Contracts.Keys.WarengruppeKey ProductGroupId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ShippingMethodId")]
    public global::CYLATRO.Data.Contracts.Keys.VersandartKey ShippingMethodId { get; set; }
    /// <summary>
    /// Enum-typed, so Required accepts any value, including the enum's default.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "LineItemType")]
    public global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxLineItemType LineItemType { get; set; }
    /// <summary>
    /// None of the four tax code keys is Required, so validation passes with any of them unset.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey TaxCodeId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "IntraCommunityDeliveryTaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey IntraCommunityDeliveryTaxCodeId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ExemptFromVatNotEuTaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey ExemptFromVatNotEuTaxCodeId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ReverseChargeTaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey ReverseChargeTaxCodeId { get; set; }
}
