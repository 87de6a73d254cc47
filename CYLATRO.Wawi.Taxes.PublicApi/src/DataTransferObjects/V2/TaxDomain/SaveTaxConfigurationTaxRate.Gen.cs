/*
 * Carries one tax rate inside a save request for a tax zone. SaveTaxConfigurationTaxZone holds a
 * list of these in TaxRates, and each rate holds its own list of
 * SaveTaxConfigurationTaxRateAssignment entries. Every member except Id is either a May wrapper or
 * a list, and every member except Id carries Required. With NullValueHandling.Ignore, Newtonsoft
 * leaves null members out of the written JSON and skips null JSON values when reading, so such a
 * property keeps whatever it held before.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class SaveTaxConfigurationTaxRate : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    /// <summary>
    /// Id is the only member without Required and is a bare key rather than a May wrapper; no zone
    /// key appears here, since the rate's zone is the SaveTaxConfigurationTaxZone whose TaxRates
    /// list holds it.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Id")]
    public global::CYLATRO.Data.Contracts.Keys.SteuersatzKey Id { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxClassId")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Data.Contracts.Keys.SteuerklasseKey> TaxClassId { get; set; }
    /// <summary>
    /// The example is given as the double literal 19d because C# attribute arguments cannot be
    /// decimal constants, though VatRate itself carries a decimal.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(19d)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "VatRate")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<decimal> VatRate { get; set; }
    /// <summary>
    /// The four tax code members use the same JSON names as the four on
    /// SaveTaxConfigurationTaxRateAssignment and on the read-side TaxZoneRate.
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
    /// <summary>
    /// Required rejects only a null list; an empty TaxRateAssignments list still passes validation.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxRateAssignments")]
    public global::System.Collections.Generic.List<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.SaveTaxConfigurationTaxRateAssignment> TaxRateAssignments { get; set; }
}
