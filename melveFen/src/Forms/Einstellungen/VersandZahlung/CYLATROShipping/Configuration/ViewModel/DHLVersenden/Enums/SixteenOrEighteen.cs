/*
 * Holds two age values, Sixteen at 0 and Eighteen at 1, each labelled from
 * CYLATROShippingResources. There is no None member, so default(SixteenOrEighteen) is Sixteen.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum SixteenOrEighteen
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_SixteenOrEighteen_Sixteen_Text))]
    Sixteen = 0,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_SixteenOrEighteen_Eighteen_Text))]
    Eighteen = 1,
}
