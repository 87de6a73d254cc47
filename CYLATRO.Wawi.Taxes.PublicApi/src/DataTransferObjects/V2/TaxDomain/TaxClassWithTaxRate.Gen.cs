/*
 * Tax class paired with one rate: the same Id, Name and IsStandard as TaxClass, without TaxType,
 * plus an optional Rate.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class TaxClassWithTaxRate : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Id")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerklasseKey Id { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("Standard")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Name")]
    public string Name { get; set; }
    /// <summary>
    /// As in TaxClass, Required cannot fail on a bool.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(true)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "IsStandard")]
    public bool IsStandard { get; set; }
    /// <summary>
    /// Rate is the only optional member: it is a decimal? without Required, so a class with no rate
    /// passes validation, and a null Rate is left out of written JSON. The example uses a double
    /// literal because attribute arguments cannot be decimal.
    /// </summary>
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(19d)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Rate")]
    public decimal? Rate { get; set; }
}
