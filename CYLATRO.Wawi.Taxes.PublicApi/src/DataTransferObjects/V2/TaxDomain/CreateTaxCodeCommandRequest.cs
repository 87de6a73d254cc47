using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Shared.Patterns.Maybe;
using Newtonsoft.Json;
#nullable disable

#pragma warning disable CA2007
#pragma warning disable CA1813
#pragma warning disable CA1848

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

[GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public class CreateTaxCodeCommandRequest : IGeneratedModel
{
    /// <summary>
    /// Account the cash discount for this tax code is posted to in the general ledger.
    /// </summary>
    [JsonProperty(PropertyName = @"CashDiscountAccount")]
    [Required]
    [ExampleValue("3736")]
    public string CashDiscountAccount { get; set; }

    /// <summary>
    /// Primary general ledger account the tax code is booked against.
    /// </summary>
    [JsonProperty(PropertyName = @"GeneralLedgerAccount")]
    [Required]
    [ExampleValue("1776")]
    public string GeneralLedgerAccount { get; set; }

    /// <summary>
    /// Indicates whether the tax code is applied automatically instead of being chosen manually.
    /// </summary>
    [JsonProperty(PropertyName = @"IsAutomatic")]
    [Required]
    [ExampleValue(false)]
    public bool? IsAutomatic { get; set; }

    /// <summary>
    /// Display name of the tax code, used to identify it across the tax configuration.
    /// </summary>
    [JsonProperty(PropertyName = @"Name")]
    [Required]
    [ExampleValue("Standard Tax Code")]
    public string Name { get; set; }

    /// <summary>
    /// Internal unique number of the tax code.
    /// </summary>
    [JsonProperty(PropertyName = @"Number")]
    [ExampleValue(42)]
    public May<int> Number { get; set; }
}
