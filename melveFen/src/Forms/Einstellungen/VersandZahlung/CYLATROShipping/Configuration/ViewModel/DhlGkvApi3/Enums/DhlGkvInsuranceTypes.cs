/*
 * Lists the two national insurance levels for the DHL GKV API 3 settings, each with a resource key
 * for its caption.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// Each number equals the amount in the member's name, so (int)UpTo2500 is 2500. No member is 0, so
/// default(DhlGkvInsuranceTypes) is an unnamed value.
/// </summary>
public enum DhlGkvInsuranceTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo2500_Text")]
    UpTo2500 = 2500,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_NationalInsuranceTypes_UpTo25000_Text")]
    UpTo25000 = 25000,
}
