/*
 * Lists the international insurance levels for DHL GKV API 4. It uses the same
 * NationalInsuranceTypes keys as DhlGkvInsuranceTypes in this namespace, so both enums show the
 * same captions.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// Each value equals its amount, so (int)UpTo25000 is 25000. No member is 0, so the default of this
/// type has no name.
/// </summary>
public enum InternationalIsuranceTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo2500_Text")]
    UpTo2500 = 2500,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo25000_Text")]
    UpTo25000 = 25000,
}
