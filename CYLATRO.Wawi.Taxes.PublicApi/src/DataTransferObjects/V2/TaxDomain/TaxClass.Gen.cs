/*
 * Read model of a tax class: its key, standard flag, name and TaxType. All four are Required and
 * held as plain values, not as the May wrappers used in UpdateTaxClassCommandRequest. Null members
 * are omitted when written.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class TaxClass : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(1)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Id")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerklasseKey Id { get; set; }
    /// <summary>
    /// Required never fails on a bool, because a bool cannot be null; false passes just as true
    /// does.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(true)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "IsStandard")]
    public bool IsStandard { get; set; }
    /// <summary>
    /// Under #nullable enable this is non-nullable, but it has no initializer, so a new instance
    /// holds null until it is set; Required then rejects null, empty or whitespace names.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("Standard")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Name")]
    public string Name { get; set; }
    /// <summary>
    /// TaxType is an enum, so Required accepts any value, including the enum's default.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxType.Standard)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "TaxType")]
    public global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxType TaxType { get; set; }
}
