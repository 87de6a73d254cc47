/*
 * Copies the Europaket settings from a ProductViewModel into the configuration model. The
 * bulk-freight flag is set directly, then the insurance and export-document child view models each
 * write their own values.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model
{
    internal class EuropaketSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.Bulkfreight = viewModel.BulkFreight;
            viewModel.InsuranceViewModel.WriteBackValues(model);
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }
    }
}
