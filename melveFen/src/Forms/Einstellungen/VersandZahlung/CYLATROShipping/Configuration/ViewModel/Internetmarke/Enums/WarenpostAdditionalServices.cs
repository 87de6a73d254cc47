/*
 * Defines the extra Warenpost services, with None = 0 as the default and Tracked and Signed as 1
 * and 2, each labelled from CYLATROShippingResources. There is no Flags attribute, so a variable
 * holds one service at a time; Tracked | Signed gives 3, which is no member.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

public enum WarenpostAdditionalServices
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostAdditionalServices_None_Text))]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostAdditionalServices_Tracked_Text))]
    Tracked = 1,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostAdditionalServices_Signed_Text))]
    Signed = 2,
}
