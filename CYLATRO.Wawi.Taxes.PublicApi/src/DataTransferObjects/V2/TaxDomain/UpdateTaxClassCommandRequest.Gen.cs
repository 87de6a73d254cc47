/*
 * Request body for changing a tax class, using the same JSON names as TaxClass minus Id, with each
 * value wrapped in May. No member is Required. JsonProperty sets only the name, so null handling
 * follows the serializer's settings instead of being ignored as in the read models.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class UpdateTaxClassCommandRequest : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(true)]
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "IsStandard")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<bool> IsStandard { get; set; }
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("Updated Tax Class Name")]
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "Name")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<string> Name { get; set; }
    /// <summary>
    /// TaxType has no ExampleValue, unlike the other two members.
    /// </summary>
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "TaxType")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxType> TaxType { get; set; }
}
