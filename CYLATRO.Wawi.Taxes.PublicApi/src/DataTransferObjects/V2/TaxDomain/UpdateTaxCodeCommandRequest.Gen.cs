/*
 * Request body for changing a tax code, using the same JSON names as TaxCode minus Id, with each
 * value wrapped in May. No member is Required, so validation places no presence rule on any field.
 * Because JsonProperty sets only the name, null handling comes from the serializer's settings.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class UpdateTaxCodeCommandRequest : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    /// <summary>
    /// The account values stay strings, matching TaxCode.
    /// </summary>
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("3736")]
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "CashDiscountAccount")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<string> CashDiscountAccount { get; set; }
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("1776")]
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "GeneralLedgerAccount")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<string> GeneralLedgerAccount { get; set; }
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(true)]
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "IsAutomatic")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<bool> IsAutomatic { get; set; }
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("Updated Tax Code Name")]
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "Name")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<string> Name { get; set; }
    /// <summary>
    /// Number is May&lt;int&gt; here, while TaxCode.Number is int?, so the wrapped value is a
    /// non-nullable int.
    /// </summary>
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(42)]
    [global::Newtonsoft.Json.JsonProperty(PropertyName = "Number")]
    public global::CYLATRO.Shared.Patterns.Maybe.May<int> Number { get; set; }
}
