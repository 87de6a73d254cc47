/*
 * Chooses the V2 Warenpost label format: InternetmarkeV2 = 0, the default, or HarmonizedLabel = 1.
 * HarmonizedLabel uses the same resource key as in the Internetmarke namespace, while
 * InternetmarkeV2 has its own.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;

public enum WarenpostLabelTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostLabelTypes_InternetmarkeV2_Text))]
    InternetmarkeV2 = 0,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostLabelTypes_HarmonizedLabel_Text))]
    HarmonizedLabel = 1
}
