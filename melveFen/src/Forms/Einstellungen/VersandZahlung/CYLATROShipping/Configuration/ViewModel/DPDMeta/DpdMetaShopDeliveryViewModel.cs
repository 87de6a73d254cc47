/*
 * Edits the shop-delivery switch and the pickup point id of a shipping configuration. Both are
 * read from the model on construction and written back in WriteBackValues, with no null check on
 * the model in either place.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;

public class DpdMetaShopDeliveryViewModel : ValidatableViewModelBase
{
    public DpdMetaShopDeliveryViewModel(ICylatroShippingConfigurationModel model)
    {
        
        ShopEnabled = model.DpdMetaDpdShopDeliveryEnabled;
        ShopId = model.DpdMetaShopDeliveryPudoId;
        
    }
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        model.DpdMetaDpdShopDeliveryEnabled = ShopEnabled;
        model.DpdMetaShopDeliveryPudoId = ShopId;
    }
    public bool ShopEnabled { get; set; }
    public string ShopId { get; set; }
}
