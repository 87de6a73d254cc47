/*
 * Lists the DHL GKV API 3 products offered in the shipping configuration. Each member has a
 * Display attribute whose resource key supplies its localized caption.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// The values are explicit and run from 0 to 8 in declaration order, so a stored number maps to the
/// same member even if the lines are reordered. The same numbers do not name the same products in
/// the API 4 Product enum.
/// </summary>
public enum Product
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_Paket_Text")]
    Paket = 0,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_PaketInternational_Text")]
    PaketInternational = 1,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_Europaket_Text")]
    Europaket = 2,
    
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_PaketConnect_Text")]
    PaketConnect = 3,
    
    /// <summary>
    /// The three Austria members take values 4, 5 and 6, just after the four Paket members (0 to
    /// 3).
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_PaketAustria_Text")]
    PaketAustria = 4,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_PaketAustriaInternational_Text")]
    PaketAustriaInternational = 5,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_PaketAustriaConnect_Text")]
    PaketAustriaConnect = 6,

    /// <summary>
    /// The Warenpost members close the list at 7 and 8. A new product needs a new number, because
    /// reusing one would change what stored values mean.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_WarenpostNational_Text")]
    WarenpostNational = 7,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_Product_WarenpostInternational_Text")]
    WarenpostInternational = 8,
}
