/*
 * Lists the DPDMeta cash-on-delivery amount types with localized Display labels. Cash is 0, so the
 * type's default is Cash and not Standard.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using System.ComponentModel.DataAnnotations;

public enum DpdMetaCodAmountType
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Cod_Cash_Text))]
    Cash = 0,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Cod_CrossedCheque_Text))]
    CrossedCheque = 1,
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Cod_CreditCard_Text))]
    CreditCard = 2,
    /// <summary>
    /// The resource keys use the DPDMeta_Cod_ prefix and not the enum's name, so searching the
    /// resources by the type name will not find them.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_DPDMeta_Cod_Standard_Text))]
    Standard = 3
}
