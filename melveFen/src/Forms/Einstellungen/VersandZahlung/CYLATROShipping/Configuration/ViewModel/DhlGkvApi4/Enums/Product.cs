/*
 * Lists the DHL GKV API 4 products, each with a resource key for its localized caption.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// The values run from 0 to 4. The numbers differ from API 3's Product: 3 is Kleinpaket here but
/// PaketConnect there, and WarenpostInternational is 4 here but 8 there.
/// </summary>
public enum Product
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_Product_Paket_Text")]
    Paket = 0,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_Product_PaketInternational_Text")]
    PaketInternational = 1,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_Product_Europaket_Text")]
    Europaket = 2,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_Product_Kleinpaket_Text")]
    Kleinpaket = 3,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_Product_WarenpostInternational_Text")]
    WarenpostInternational = 4,
}
