/*
 * Lists the two national insurance levels for DHL GKV API 4, each with an API 4 resource key for
 * its caption.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// Each value equals the amount in its name, so (int)UpTo2500 is 2500. No member is 0, so
/// default(DhlGkvInsuranceTypes) has no name.
/// </summary>
public enum DhlGkvInsuranceTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo2500_Text")]
    UpTo2500 = 2500,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_NationalInsuranceTypes_UpTo25000_Text")]
    UpTo25000 = 25000,
}
