/*
 * Root of the save request for one tax zone. It names the zone, its company, its departure country
 * and its two VAT ID sources, and it nests the zone's countries and tax rates, with each rate
 * nesting its own assignments. The read-side counterpart is TaxZone, where the same fields are
 * plain values and the children are TaxZoneCountry and TaxZoneRate. Here every scalar except Id is
 * wrapped in May, and every member except Id is Required. Null members are left out of written
 * JSON, and null JSON values are skipped on read.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class SaveTaxConfigurationTaxZone : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    /// <summary>
    /// Id has no Required and is a bare key, unlike every other member of the class.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Id")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerzoneKey Id { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "CompanyId")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Data.Contracts.Keys.FirmaKey> CompanyId { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Name")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<string> Name { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "DepartureCountryIso")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<string> DepartureCountryIso { get; set; }
    /// <summary>
    /// VatIdB2B and VatIdB2C use the same VatIdSource type but are set independently of each other.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "VatIdB2B")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.VatIdSource> VatIdB2B { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "VatIdB2C")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.VatIdSource> VatIdB2C { get; set; }
    /// <summary>
    /// Required fails only when the list is null; an empty Countries list passes validation.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Countries")]
    public global::System.Collections.Generic.List<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.SaveTaxConfigurationTaxZoneCountry> Countries { get; set; }
    /// <summary>
    /// Each SaveTaxConfigurationTaxRate in this list carries its own TaxRateAssignments list, so
    /// the request is three levels deep: zone, rate and assignment. As with Countries, an empty
    /// list is valid.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxRates")]
    public global::System.Collections.Generic.List<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.SaveTaxConfigurationTaxRate> TaxRates { get; set; }
}
