/*
 * Offers two age-check levels, A16 = 0 and A18 = 1, each shown through its resource text. A16 is 0
 * and therefore default(InternetmarkeVisualCheckOfAgeTypes), so an unset value reads as A16.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

public enum InternetmarkeVisualCheckOfAgeTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeVisualCheckOfAgeTypes_A16_Text))]
    A16 = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeVisualCheckOfAgeTypes_A18_Text))]
    A18 = 1
}
