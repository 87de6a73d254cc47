using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Api.Abstraction.Models;
using CYLATRO.Framework.Api.Attributes;
using Newtonsoft.Json;
#nullable disable

#pragma warning disable CA2007
#pragma warning disable CA1813
#pragma warning disable CA1848

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

[GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public class CreateTaxClassCommandRequest : IGeneratedModel
{
    /// <summary>
    /// Flags this tax class as the standard tax class used when no specific tax class applies.
    /// </summary>
    [JsonProperty(PropertyName = @"IsStandard")]
    [Required]
    [ExampleValue(false)]
    public bool? IsStandard { get; set; }

    /// <summary>
    /// Display name of the tax class, used to identify it across the tax configuration.
    /// </summary>
    [JsonProperty(PropertyName = @"Name")]
    [Required]
    [ExampleValue("Reduced Rate")]
    public string Name { get; set; }

    /// <summary>
    /// Discriminator that determines the kind and behaviour of the tax class.
    /// </summary>
    [JsonProperty(PropertyName = @"TaxType")]
    [Required]
    [ValidateEnumValue]
    [ExampleValue(global::CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain.TaxType.Reduced)]
    public TaxType? TaxType { get; set; }
}
