/*
 * Read model of a tax zone as returned, set against SaveTaxConfigurationTaxZone, which is sent.
 * Here the same fields appear as plain values instead of May wrappers, and every member, including
 * Id, is Required. The children are TaxZoneCountry and TaxZoneRate entries, each pointing back to
 * a zone through its TaxZoneId. Each rate nests TaxZoneRateAssignment entries that point back to
 * it through TaxRateId. Null members are left out of written JSON.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class TaxZone : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Id")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerzoneKey Id { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "CompanyId")]
    public global::CYLATRO.Data.Contracts.Keys.FirmaKey CompanyId { get; set; }
    /// <summary>
    /// Name and DepartureCountryIso are non-nullable strings with no initializer; Required rejects
    /// null, empty and whitespace-only values.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("Inland")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Name")]
    public string Name { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("DE")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "DepartureCountryIso")]
    public string DepartureCountryIso { get; set; }
    /// <summary>
    /// Both VatIdB2B and VatIdB2C are enum-typed, so Required passes for any VatIdSource value.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "VatIdB2B")]
    public global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.VatIdSource VatIdB2B { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "VatIdB2C")]
    public global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.VatIdSource VatIdB2C { get; set; }
    /// <summary>
    /// Required fails only on a null list; an empty Countries or TaxRates list is valid.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Countries")]
    public global::System.Collections.Generic.List<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxZoneCountry> Countries { get; set; }
    /// <summary>
    /// Each TaxZoneRate carries its own TaxZoneId, and nothing in this class checks that key
    /// against this zone's Id.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxRates")]
    public global::System.Collections.Generic.List<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxZoneRate> TaxRates { get; set; }
}
