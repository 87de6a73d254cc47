/*
 * Lists two ways to split a cash-on-delivery amount across packages, each shown with a localized
 * label from CYLATROShippingResources.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;

/// <summary>
/// The implicit values are WholeAmountAtFirstPackage = 0, which is the default, and
/// EqualDistributed = 1.
/// </summary>
public enum CodAmountDistributionTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_CodAmountDistributionTypes_WholeAmountAtFirstPackage_Text")]
    WholeAmountAtFirstPackage,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_CodAmountDistributionTypes_EqualDistributed_Text")]
    EqualDistributed,
}
