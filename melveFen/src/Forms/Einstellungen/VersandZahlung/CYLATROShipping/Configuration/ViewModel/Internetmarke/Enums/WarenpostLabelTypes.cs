/*
 * Chooses between two Warenpost label formats, Internetmarke = 0 and HarmonizedLabel = 1, each
 * labelled from CYLATROShippingResources. As the zero value, Internetmarke is what an unassigned
 * field of this type holds.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

public enum WarenpostLabelTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostLabelTypes_Internetmarke_Text))]
    Internetmarke = 0,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_WarenpostLabelTypes_HarmonizedLabel_Text))]
    HarmonizedLabel = 1
}
