/*
 * Provides the shared write-back path for DPD product settings. WriteBackValues rejects a null
 * view model or model and then hands both to the subclass's MapToModel, which copies view values
 * into the configuration model. ResetProductSettings is a separate entry point that overwrites the
 * model's product, label, cash-on-delivery, insurance, service and export-document fields with
 * fixed defaults.
 */
using System;
using prireTec.classes.Models.Shipping.Enum.DPDMeta;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Model;

internal abstract class DpdMetaWriteBackProductSettingsStrategyBase
{
    #region Protected Methods

    /// <summary>
    /// Each concrete strategy implements this. Here it is reached only through WriteBackValues,
    /// after both arguments have been checked for null.
    /// </summary>
    protected abstract void MapToModel(DpdMetaProductViewModel viewModel,
                                       prireTec.classes.Models.Shipping.Configuration.ICylatroShippingConfigurationModel model);

    #endregion

    #region Internal Methods

    internal void WriteBackValues(DpdMetaProductViewModel viewModel,
                                  prireTec.classes.Models.Shipping.Configuration.ICylatroShippingConfigurationModel model)
    {
        if(viewModel == null)
        {
            throw new ArgumentNullException(nameof(viewModel));
        }

        if(model == null)
        {
            throw new ArgumentNullException(nameof(model));
        }

        MapToModel(viewModel, model);
    }

    /// <summary>
    /// No null check is made here, so the caller must pass a model; a null one fails at the first
    /// assignment.
    /// </summary>
    internal void ResetProductSettings(prireTec.classes.Models.Shipping.Configuration.ICylatroShippingConfigurationModel model)
    {
        model.DpdMetaProductType = DpdMetaProduct.Unknown;
        // Labels default to A4 PDF. The product, cash-on-delivery amount type and export reason
        // fall back to Unknown rather than to a real choice.
        model.DpdMetaLabelSize = DpdMetaLabelSizes.A4;
        model.DpdMetaLabelFormat = DpdMetaLabelFormat.PDF;
        model.DpdMetaCodAmountType = DpdMetaCodAmountType.Unknown;
        model.DpdMetaInternationalCustomTerm = DpdMetaInternationalCustomTerms.None;
        model.DpdMetaInternationalCustomExportReason = DpdMetaInternationalCustomExportReasons.Unknown;


        model.DpdMetaInternationalEnabled = false;
        model.DpdMetaCodEnabled = false;
        // Text fields are cleared to empty strings, not set to null.
        model.DpdMetaCodAmount = string.Empty;
        model.DpdMetaSaturdayService = false;
        model.DpdMetaDeliveryToPrivateConsumersService = false;
        model.DpdMetaSwapService = false;
        model.DpdMetaSmallParcelService = false;
        model.DpdMetaExWorksService = false;
        model.DpdMetaParcelOutletRouting = false;
        model.DpdMeta2CReturnService = false;
        model.DpdMetaEnclosedReturnReference = string.Empty;
        model.DpdMetaInsuranceDescription = string.Empty;
        model.DpdMetaInsuranceAmount = string.Empty;
        model.DpdMetaInsuranceEnabled = false;

        model.DpdMetaCodNote1 = string.Empty;
        model.DpdMetaCodNote2 = string.Empty;
        // Cash-on-delivery distribution resets to putting the whole amount on the first package.
        model.DpdMetaCodDistributionType = prireTec.classes.Models.Shipping.Enum.Shared.CodAmountDistributionType.WholeAmountAtFirstPackage;
        model.DpdMetaEndorsementType = DpdMetaEndorsementType.None;


        // The shared export-document settings are reset too, so this clears more than the
        // DPD-specific fields.
        model.CreateExportDocuments = false;
        model.UseDefaultExportLanguage = false;
        model.ExportType = prireTec.classes.Models.Shipping.Enum.ExportDocuments.ExportDocumentExportTypes.Undefined;


        model.ExportTypeDescription = string.Empty;
        model.GroupedPositionText = string.Empty;
        model.TermsOfTrade = prireTec.classes.Models.Shipping.Enum.ExportDocuments.ExportDocumentTermsOfTrade.None;
        model.WithElectronicExportNotification = false;
        model.ShrinkArticleDescription = false;
        model.InvoiceNumber = string.Empty;
        model.ShrinkTaricCode = false;
    }
    #endregion
}
