using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Api.Abstraction.Models;
using Newtonsoft.Json;
#nullable disable

#pragma warning disable CA2007
#pragma warning disable CA1813
#pragma warning disable CA1848

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

[GeneratedCode("CYLATRO.Tools.Rest.Generator", "1.5.0")]
public class SaveTaxConfigurationCommandRequest : IGeneratedModel
{
    /// <summary>
    /// Complete tax configuration per tax zone, including each zone's zone settings and the rate keys assigned to its rates.
    /// </summary>
    [JsonProperty(PropertyName = @"TaxZones")]
    [Required]
    public List<SaveTaxConfigurationTaxZone> TaxZones { get; set; }
}
