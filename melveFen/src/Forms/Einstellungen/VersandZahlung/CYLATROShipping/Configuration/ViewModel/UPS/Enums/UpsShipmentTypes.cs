/*
 * Lists the UPS service types a configuration can pick, each shown with a localized label from
 * CYLATROShippingResources.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.UPS.Enums;

/// <summary>
/// The implicit values run from 0 for UPSStandard, which is the default, to 5 for UPSExpress1200.
/// Inserting a member before the end renumbers every member after it.
/// </summary>
public enum UpsShipmentTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_UpsShipmentTypes_UPSStandard_Text")]
    UPSStandard,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_UpsShipmentTypes_UPSExpress_Text")]
    UPSExpress,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_UpsShipmentTypes_UPSSaver_Text")]
    UPSSaver,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_UpsShipmentTypes_UPSExpedited_Text")]
    UPSExpedited,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_UpsShipmentTypes_UPSExpressPlus_Text")]
    UPSExpressPlus,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_UpsShipmentTypes_UPSExpress1200_Text")]
    UPSExpress1200,
}
