/*
 * Lists where a shipper address is taken from, each shown with a localized label from
 * CYLATROShippingResources.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;

/// <summary>
/// The implicit values are Company = 0, which is the default, Warehouse = 1 and Custom = 2.
/// </summary>
public enum AddressSourceTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShipperManagement_AddressSourceTypes_Company_Text")]
    Company,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShipperManagement_AddressSourceTypes_Warehouse_Text")]
    Warehouse,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShipperManagement_AddressSourceTypes_Custom_Text")]
    Custom
}
