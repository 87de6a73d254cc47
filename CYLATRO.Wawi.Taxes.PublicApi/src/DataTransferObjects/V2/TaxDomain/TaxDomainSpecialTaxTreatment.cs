using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

/// <summary>
/// Represents the special tax treatment
/// </summary>
[Serializable]
public enum TaxDomainSpecialTaxTreatment
{
    /// <summary>
    /// None
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(None), Description = nameof(None))]
    None = 0,

    /// <summary>
    /// Reverse charge
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(ReverseCharge), Description = nameof(ReverseCharge))]
    ReverseCharge = 1,

    /// <summary>
    /// Exempt from vat
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(ExemptFromVat), Description = nameof(ExemptFromVat))]
    ExemptFromVat = 2,

    /// <summary>
    /// Subject to vat
    /// </summary>
    [EnumMember]
    [Display(Name = nameof(SubjectToVat), Description = nameof(SubjectToVat))]
    SubjectToVat = 3,
}
