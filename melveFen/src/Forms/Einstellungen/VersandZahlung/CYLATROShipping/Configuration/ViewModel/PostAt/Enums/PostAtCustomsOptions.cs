/*
 * Lists the customs choices for PostAt shipments. Each member shows a localized label looked up by
 * key in CYLATROShippingResources.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums;

/// <summary>
/// The members have no explicit values, so they get 0 to 4 in declaration order. Standard is 0 and
/// is therefore the default. Inserting or reordering members shifts the number of every later
/// member.
/// </summary>
public enum PostAtCustomsOptions
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtCustomsOptions_Standard_Text")]
    Standard,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtCustomsOptions_Geschenk_Text")]
    Geschenk,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtCustomsOptions_Dokumente_Text")]
    Dokumente,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtCustomsOptions_Muster_Text")]
    Muster,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_PostAtCustomsOptions_Retourware_Text")]
    Retourware,
}
