/*
 * Describes one assignment under a SaveTaxConfigurationTaxRate, tying a product group, a shipping
 * method and a line item type to its own set of four tax code keys. Unlike the read-side
 * TaxZoneRateAssignment, it has no TaxRateId; the owning rate is the one whose TaxRateAssignments
 * list contains it. Null values are dropped when written and skipped when read, as set by
 * NullValueHandling.Ignore.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class SaveTaxConfigurationTaxRateAssignment : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    /// <summary>
    /// ProductGroupId and ShippingMethodId are the only members without Required, and they stay
    /// bare keys rather than May wrappers.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ProductGroupId")]
    public global::CYLATRO.Data.Contracts.Keys.WarengruppeKey ProductGroupId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ShippingMethodId")]
    public global::CYLATRO.Data.Contracts.Keys.VersandartKey ShippingMethodId { get; set; }
    /// <summary>
    /// LineItemType is an enum, and a non-nullable enum value is never null, so Required cannot
    /// fail here; any value passes, including the default.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "LineItemType")]
    public global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxLineItemType LineItemType { get; set; }
    /// <summary>
    /// Each tax code key here is Required and wrapped in May, while the matching keys on
    /// TaxZoneRateAssignment are plain keys without Required.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxCodeId")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey> TaxCodeId { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "IntraCommunityDeliveryTaxCodeId")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey> IntraCommunityDeliveryTaxCodeId { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ExemptFromVatNotEuTaxCodeId")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey> ExemptFromVatNotEuTaxCodeId { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ReverseChargeTaxCodeId")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey> ReverseChargeTaxCodeId { get; set; }
}
