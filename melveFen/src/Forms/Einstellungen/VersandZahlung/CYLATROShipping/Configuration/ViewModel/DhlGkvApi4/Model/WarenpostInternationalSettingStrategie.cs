/*
 * Writes back the WarenpostInternational options into the configuration model: the Premium and
 * Economy flags are copied directly, then the export-documents child view model writes its own
 * values.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model
{
    internal class WarenpostInternationalSettingStrategie: WriteBackProductSettingsStrategyBase
    {
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.DhlGkvApi4PremiumEnabled = viewModel.Premium;
            model.DhlGkvApi4EconomyEnabled = viewModel.Economy;
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }
    }
}
