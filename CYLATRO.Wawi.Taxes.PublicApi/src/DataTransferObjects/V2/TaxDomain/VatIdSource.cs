using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Taxes.PublicApi.DataTransferObjects.V2.TaxDomain;

/// <summary>
/// Specifies where the VAT ID is resolved from
/// </summary>
[Serializable]
public enum VatIdSource
{
    /// <summary>
    /// The VAT ID is resolved from the tax determination logic.
    /// </summary>
    [EnumMember]
    [Display(
        Name = nameof(FromDetermination),
        Description = "VAT ID is resolved from tax determination logic.")]
    FromDetermination = 0,

    /// <summary>
    /// The VAT ID is resolved from the company headquarters location.
    /// </summary>
    [EnumMember]
    [Display(
        Name = nameof(FromCompanyLocation),
        Description = "VAT ID is resolved from the company headquarters location."
    )]
    FromCompanyLocation = 1,

    /// <summary>
    /// The VAT ID is resolved from the departure country.
    /// </summary>
    [EnumMember]
    [Display(
        Name = nameof(FromDepartureCountry),
        Description = "VAT ID is resolved from the departure country."
    )]
    FromDepartureCountry = 2,
}
