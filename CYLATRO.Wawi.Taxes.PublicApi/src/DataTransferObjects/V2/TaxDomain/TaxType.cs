using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CYLATRO.Framework.Api.Attributes;
using CYLATRO.Wawi.Sales.Types.Shared;
using NSwag;
using NSwag.Annotations;

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

/// <summary>
/// Steuertypen
/// </summary>
[Serializable]
public enum TaxType
{
    /// <summary>
    /// Nicht definiert
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(None), Description = "No tax type")]
    None = 0,

    /// <summary>
    /// Stark ermäßigt
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(SuperReduced), Description = "Super reduced tax rate")]
    SuperReduced = 1,

    /// <summary>
    /// Ermäßigt Niedrig
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(ReducedLow), Description = "Reduced low tax rate")]
    ReducedLow = 2,

    /// <summary>
    /// Ermäßigt
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Reduced), Description = "Reduced tax rate")]
    Reduced = 3,

    /// <summary>
    /// Standard
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Standard), Description = "Standard tax rate")]
    Standard = 4,

    /// <summary>
    /// Zwischensteuer
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(Intermediate), Description = "Intermediate tax rate")]
    Intermediate = 5,
}
