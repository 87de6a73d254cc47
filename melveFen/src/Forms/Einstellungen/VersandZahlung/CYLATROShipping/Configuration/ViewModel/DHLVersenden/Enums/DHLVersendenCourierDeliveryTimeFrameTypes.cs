/*
 * Lists the courier delivery time frame choices, each with a Display label from
 * CYLATROShippingResources. None is 0, so it is the value that
 * default(DHLVersendenCourierDeliveryTimeFrameTypes) gives.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DHLVersendenCourierDeliveryTimeFrameTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_None_Text))]
    None = 0,
    /// <summary>
    /// Explicit values 1 and 2 fix each member's integer, so reordering these declarations does not
    /// change what a cast number maps to.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_Item18002000_Text))]
    Item18002000 = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DHLVersendenCourierDeliveryTimeFrameTypes_Item19002100_Text))]
    Item19002100 = 2
}
