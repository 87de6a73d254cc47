/*
 * Read model of a tax code: its key, two account strings, an automatic flag, a name and an
 * optional number. Every string is Required, so each must be non-empty and not whitespace to
 * validate. UpdateTaxCodeCommandRequest carries the same JSON names, with the values wrapped in
 * May.
 */
#nullable enable
namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;


[global::System.CodeDom.Compiler.GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public partial class TaxCode : global::CYLATRO.Framework.Api.Abstraction.Models.IGeneratedModel
{
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(1)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Id")]
    public global::CYLATRO.Data.Contracts.Keys.SteuerschluesselKey Id { get; set; }
    /// <summary>
    /// Accounts are held as strings rather than numbers, so their characters are kept exactly as
    /// sent, including any leading zeros.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("3736")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "CashDiscountAccount")]
    public string CashDiscountAccount { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("1776")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "GeneralLedgerAccount")]
    public string GeneralLedgerAccount { get; set; }
    /// <summary>
    /// Required has no effect on a bool, so false is a valid, present value.
    /// </summary>
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(false)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "IsAutomatic")]
    public bool IsAutomatic { get; set; }
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue("Standard Tax Code")]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Name")]
    public string Name { get; set; }
    /// <summary>
    /// Number is the only optional member; a null int? is left out of written JSON rather than
    /// written as null.
    /// </summary>
    [global::CYLATRO.Framework.Api.Attributes.ExampleValue(42)]
    [global::Newtonsoft.Json.JsonProperty(NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore, PropertyName = "Number")]
    public int? Number { get; set; }
}
