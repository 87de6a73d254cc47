/*
 * Offers the V2 age-check choices A16 = 0 and A18 = 1, numbered like
 * InternetmarkeVisualCheckOfAgeTypes but shown through their own V2 resource keys. A16 is the
 * default zero value.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;

public enum InternetmarkeV2VisualCheckOfAgeTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2VisualCheckOfAgeTypes_A16_Text))]
    A16 = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2VisualCheckOfAgeTypes_A18_Text))]
    A18 = 1
}
