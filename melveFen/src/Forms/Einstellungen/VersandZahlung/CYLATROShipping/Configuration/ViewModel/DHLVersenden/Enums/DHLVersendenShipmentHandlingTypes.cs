/*
 * Lists the shipment handling choices with localized Display labels. None is 0 and is the type's
 * default, and five single-letter members follow at 1 to 5.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DHLVersendenShipmentHandlingTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenShipmentHandlingTypes_None_Text))]
    None = 0,
    /// <summary>
    /// A through E rise by one in declaration order, from A = 1 to E = 5, and each has its own
    /// _Text resource key.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenShipmentHandlingTypes_A_Text))]
    A = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenShipmentHandlingTypes_B_Text))]
    B = 2,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenShipmentHandlingTypes_C_Text))]
    C = 3,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenShipmentHandlingTypes_D_Text))]
    D = 4,
    /// <summary>
    /// E = 5 is the highest value. An integer above 5 cast to this type matches no member and has
    /// no label.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenShipmentHandlingTypes_E_Text))]
    E = 5
}
