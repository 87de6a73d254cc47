/*
 * Maps the PaketInternational settings from ProductViewModel onto the configuration model. The
 * flags for bulk freight, Premium, Economy and CDP are copied directly. Cash on delivery,
 * endorsement, insurance and export documents are then handed to their child view models, each
 * writing into the same model instance.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model
{
    internal class PaketInternationalSettingsStrategy : WriteBackProductSettingsStrategyBase
    {
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.DhlGkvApi4BulkFreight = viewModel.BulkFreight;
            model.DhlGkvApi4PremiumEnabled = viewModel.Premium;
            model.DhlGkvApi4EconomyEnabled = viewModel.Economy;
            model.DhlGkvApi4CDPEnabled = viewModel.CDP;

            // Each child view model writes its own fields, so this strategy only decides which
            // groups apply to PaketInternational.
            viewModel.CodViewModel.WriteBackValues(model);
            viewModel.EndorsementViewModel.WriteBackValues(model);
            viewModel.InsuranceViewModel.WriteBackValues(model);
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }
    }
}
