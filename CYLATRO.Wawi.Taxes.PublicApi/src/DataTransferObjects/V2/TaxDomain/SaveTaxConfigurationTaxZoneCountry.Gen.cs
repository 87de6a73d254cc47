/*
 * One country, optionally narrowed by a state code, in the Countries list of a
 * SaveTaxConfigurationTaxZone; unlike TaxZoneCountry it holds no zone key, because the owning zone
 * is the parent object.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class SaveTaxConfigurationTaxZoneCountry : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    /// <summary>
    /// Not wrapped in May, unlike the zone's own fields; Required rejects null, empty and
    /// whitespace-only strings.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("DE")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "CountryIso")]
    public string CountryIso { get; set; }
    /// <summary>
    /// Nullable and not Required, so a country entry without a state code is valid.
    /// </summary>
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "StateCode")]
    public string? StateCode { get; set; }
}
