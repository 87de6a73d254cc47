/*
 * Lists the kinds of shipper account, each shown with a localized label from
 * CYLATROShippingResources.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;

/// <summary>
/// The implicit values are Create = 0, which is the default, Tracking = 1 and Return = 2.
/// </summary>
public enum AccountTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShipperManagement_AccountTypes_Create_Text")]
    Create,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShipperManagement_AccountTypes_Tracking_Text")]
    Tracking,

    /// <summary>
    /// The resource key says Retoure while the member is named Return.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShipperManagement_AccountTypes_Retoure_Text")]
    Return,
}
