/*
 * Writes a DPD product view model back into the configuration model by delegating in turn to each
 * of its section view models. These are insurance, cash on delivery, services, hazardous goods,
 * export documents, shop delivery and predict.
 */
using System;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Model;

internal class StandardSettingsStrategy : DpdMetaWriteBackProductSettingsStrategyBase
{
    #region Protected Methods

    protected override void MapToModel(DpdMetaProductViewModel viewModel,
                                       ICylatroShippingConfigurationModel model)
    {
        if (viewModel == null)
        {
            throw new ArgumentNullException(nameof(viewModel));
        }

        if (model == null)
        {
            throw new ArgumentNullException(nameof(model));
        }

        // Each section is optional. A null section view model is skipped, and its fields in the
        // model keep whatever values they already held.
        if (viewModel.InsuranceViewModel != null)
        {
            viewModel.InsuranceViewModel.WriteBackValues(model);
        }

        if (viewModel.CodViewModel != null)
        {
            viewModel.CodViewModel.WriteBackValues(model);
        }

        if (viewModel.ServiceViewModel != null)
        {
            viewModel.ServiceViewModel.WriteBackValues(model);
        }

        if (viewModel.HazardousViewModel != null)
        {
            viewModel.HazardousViewModel.WriteBackValues(model);
        }

        // Sections write in this fixed order. If two sections set the same model field, the later
        // one's value remains.
        if (viewModel.ExportDocumentsViewModel != null)
        {
            viewModel.ExportDocumentsViewModel.WriteBackValues(model);
        }

        if (viewModel.DpdMetaShopDeliveryViewModel != null)
        {
            viewModel.DpdMetaShopDeliveryViewModel.WriteBackValues(model);
        }

        if (viewModel.DpdMetaPredictViewModel != null)
        {
            viewModel.DpdMetaPredictViewModel.WriteBackValues(model);
        }
    }

    #endregion
}
