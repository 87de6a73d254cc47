/*
 * Maps the national Paket settings onto the configuration model. It copies five flags directly:
 * bulk freight, no neighbour delivery, parcel outlet routing, immediate return and GoGreen Plus.
 * It then delegates the cash on delivery, sender requirement, insurance and personal delivery
 * groups to their child view models.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model
{
    internal class PaketSettingsStrategy: WriteBackProductSettingsStrategyBase
    {
        protected override void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
        {
            model.DhlGkvApi4BulkFreight = viewModel.BulkFreight;
            model.DhlGkvApi4NoNeighbourDelivery = viewModel.NoNeighbourDelivery;
            model.DhlGkvApi4ParcelOutletRouting = viewModel.ParcelOutletRouting;
            model.DhlGkvApi4ImmediateReturn = viewModel.ReturnImmediately;
            model.DhlGkvApi4GoGreenPlusEnabled = viewModel.GoGreen;

            // The four groups below apply to Paket only; endorsement and export documents are not
            // written for this product.
            viewModel.CodViewModel.WriteBackValues(model);
            viewModel.SenderRequirementsViewModel.WriteBackValues(model);
            viewModel.InsuranceViewModel.WriteBackValues(model);
            viewModel.PersonenbezogeneZustellvorgabenViewModel.WriteBackValues(model);
        }
    }
}
