/*
 * Lists the DHL Express GWS products, each with a resource key for its localized caption.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// The values are implicit and follow declaration order: ExpressDomestic is 0, ExpressWorldwide is
/// 1 and EconomySelect is 2.
/// </summary>
public enum DhlExpressGwsProducts
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsProducts_ExpressDomestic_Text")]
    ExpressDomestic,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsProducts_ExpressWorldWide_Text")]
    ExpressWorldwide,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlExpressGwsProducts_EconomySelect_Text")]
    EconomySelect
}
