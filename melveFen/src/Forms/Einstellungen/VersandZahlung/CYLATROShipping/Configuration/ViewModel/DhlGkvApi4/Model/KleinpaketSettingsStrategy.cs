/*
 * Writes back only the two Kleinpaket options, parcel outlet routing and GoGreen Plus, into the
 * configuration model. None of the product's child view models is asked to write anything for this
 * product.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model
{
    internal class KleinpaketSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.DhlGkvApi4ParcelOutletRouting = viewModel.ParcelOutletRouting;
            model.DhlGkvApi4GoGreenPlusEnabled = viewModel.GoGreen;
        }
    }
}
