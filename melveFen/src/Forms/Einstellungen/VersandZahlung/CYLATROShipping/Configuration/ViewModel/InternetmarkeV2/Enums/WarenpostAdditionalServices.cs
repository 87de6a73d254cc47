/*
 * Repeats the Internetmarke WarenpostAdditionalServices with the same numbers and resource keys,
 * so both show identical text. Because the type names match, a file importing both namespaces must
 * qualify which one it means. Values are not flags.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;

public enum WarenpostAdditionalServices
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostAdditionalServices_None_Text))]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostAdditionalServices_Tracked_Text))]
    Tracked = 1,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostAdditionalServices_Signed_Text))]
    Signed = 2,
}
