/*
 * Lists the DPDMeta product choices: eleven members numbered 0 to 10, each with a localized
 * Display label. Standard is 0 and is the default value.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DpdMetaProduct
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_Standard_Text))]
    Standard = 0,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_Kleinpaket_Text))]
    Kleinpaket = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_Parcelletter_Text))]
    Parcelletter = 2,
    /// <summary>
    /// The four Express members keep times as digits in their names and take 3 to 6 in rising
    /// order. DpdExpressTypes uses other names and numbers, so casting an integer between the two
    /// types does not give a matching name.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_Express0830_Text))]
    Express0830 = 3,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_Express1000_Text))]
    Express1000 = 4,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_Express1200_Text))]
    Express1200 = 5,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_Express1800_Text))]
    Express1800 = 6,
    /// <summary>
    /// The member is PrivatKunden, but its resource key ends in PrivatKundenVersand_Text. Renaming
    /// one does not rename the other, and nameof only checks that the key exists.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_PrivatKundenVersand_Text))]
    PrivatKunden = 7,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_DTyre_Text))]
    DTyre = 8,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_DB2CTyre_Text))]
    DB2CTyre = 9,
    /// <summary>
    /// InternatMailBag = 10 is the highest value. It has no trailing comma, so adding a member
    /// means editing this line too.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Product_InternatMailBag_Text))]
    InternatMailBag = 10
}
