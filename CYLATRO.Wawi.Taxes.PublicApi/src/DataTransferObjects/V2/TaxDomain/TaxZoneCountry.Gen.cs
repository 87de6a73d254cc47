/*
 * One country, optionally narrowed to a state, within a TaxZone's Countries list; unlike
 * SaveTaxConfigurationTaxZoneCountry, it carries the owning zone's key in TaxZoneId.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class TaxZoneCountry : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxZoneId")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerzoneKey TaxZoneId { get; set; }
    /// <summary>
    /// Required rejects a null, empty or whitespace CountryIso.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("DE")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "CountryIso")]
    public string CountryIso { get; set; }
    /// <summary>
    /// Optional: a null StateCode passes validation and is dropped from written JSON, so a consumer
    /// reading the JSON may find the key missing entirely.
    /// </summary>
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("BY")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "StateCode")]
    public string? StateCode { get; set; }
}
