/*
 * Lists the international insurance levels for DHL GKV API 3. It uses the same
 * NationalInsuranceTypes resource keys as DhlGkvInsuranceTypes in this namespace, so both enums
 * show the same captions.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// Each value equals the amount in its name, so (int)UpTo25000 is 25000. No member is 0, so the
/// default of this type has no name.
/// </summary>
public enum InternationalIsuranceTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo2500_Text")]
    UpTo2500 = 2500,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo25000_Text")]
    UpTo25000 = 25000,
}
