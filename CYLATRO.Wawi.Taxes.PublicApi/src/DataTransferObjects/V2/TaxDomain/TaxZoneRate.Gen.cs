/*
 * Read model of one tax rate in a TaxZone's TaxRates list. It holds its zone and class keys, the
 * VAT rate, an optional priority, four tax code keys, and the TaxZoneRateAssignment entries that
 * refer to it by TaxRateId. Only Id, VatRate and TaxRateAssignments are Required. The save-side
 * SaveTaxConfigurationTaxRate instead wraps its values in May and has no zone key.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class TaxZoneRate : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Id")]
    public global::CYLATRO.Data.Contracts.Keys.SteuersatzKey Id { get; set; }
    /// <summary>
    /// TaxZoneId and TaxClassId carry no Required, so validation does not check them.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxZoneId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerzoneKey TaxZoneId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxClassId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerklasseKey TaxClassId { get; set; }
    /// <summary>
    /// Required cannot fail on a decimal, so 0 passes. The example is a double literal because
    /// attribute arguments cannot be decimal constants.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(19d)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "VatRate")]
    public decimal VatRate { get; set; }
    /// <summary>
    /// As a byte?, Priority lies between 0 and 255 when present; null passes validation and is
    /// omitted from written JSON.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Priority")]
    public byte? Priority { get; set; }
    /// <summary>
    /// The four tax code keys have no Required here, whereas the save-side rate marks each of them
    /// Required.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey TaxCodeId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "IntraCommunityDeliveryTaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey IntraCommunityDeliveryTaxCodeId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ExemptFromVatNotEuTaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey ExemptFromVatNotEuTaxCodeId { get; set; }
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "ReverseChargeTaxCodeId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey ReverseChargeTaxCodeId { get; set; }
    /// <summary>
    /// Required fails only on a null list; an empty list of assignments passes.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxRateAssignments")]
    public global::System.Collections.Generic.List<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxZoneRateAssignment> TaxRateAssignments { get; set; }
}
