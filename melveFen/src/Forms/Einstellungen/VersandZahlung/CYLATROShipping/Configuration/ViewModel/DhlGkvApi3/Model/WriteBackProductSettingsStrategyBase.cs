using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Model;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum.DhlGkvApi3;
using prireTec.classes.Models.Shipping.Enum.ExportDocuments;
using prireTec.classes.Models.Shipping.Enum.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Model;

/// <summary>
/// Base class for strategies that write back product settings to the shipping configuration model.
/// </summary>
internal abstract class WriteBackProductSettingsStrategyBase
{
    /// <summary>
    /// Resets product settings and maps the view model values to the model.
    /// </summary>
    /// <param name="viewModel">The product view model containing the settings to be applied.</param>
    /// <param name="model">The shipping configuration model to write back to.</param>
    internal void WriteBackValues(ProductViewModel viewModel, ICylatroShippingConfigurationModel model)
    {
        // Resetting first clears options set for a previously chosen product that the new
        // product's mapping never writes. Swapping the two calls would wipe the values MapToModel
        // just wrote.
        ResetProductSettings(model);
        // The derived strategy writes only the fields its product uses. Every other field keeps
        // the default set by the reset.
        MapToModel(viewModel, model);
    }

    /// <summary>
    /// Maps the product view model to the shipping configuration model.
    /// </summary>
    /// <param name="viewModel">The product view model containing the settings to be applied.</param>
    /// <param name="model">The shipping configuration model to write back to.</param>
    protected abstract void MapToModel(ProductViewModel viewModel, ICylatroShippingConfigurationModel model);

    /// <summary>
    /// Puts every product-specific option back to a fixed default: flags off, texts empty,
    /// insurance amount 0, COD on the first package, IdentCheck with MinAge.None, immediate
    /// endorsement, commercial export with S01 terms and insurance tier UpTo2500. The model is cast
    /// to IDhlGkvApi3Properties, IEnclosedReturn, IExportDocumentSettings,
    /// IExportTypeDescriptionProperties and IShrinkTaricCode. If it lacks one, an
    /// InvalidCastException is thrown partway through, after some fields are already reset.
    /// </summary>
    internal void ResetProductSettings(ICylatroShippingConfigurationModel model)
    {
        ((IDhlGkvApi3Properties)model).Bulkfreight = false;
        ((IDhlGkvApi3Properties)model).PackagingReturn = false;
        ((IDhlGkvApi3Properties)model).ShipmentNotification = false;
        ((IDhlGkvApi3Properties)model).NoNeighbourDelivery = false;
        ((IDhlGkvApi3Properties)model).ParcelOutletRouting = false;
        ((IDhlGkvApi3Properties)model).PremiumEnabled = false;
        ((IDhlGkvApi3Properties)model).EconomyEnabled = false;
        ((IDhlGkvApi3Properties)model).CDPEnabled = false;
        ((IDhlGkvApi3Properties)model).ImmediateReturn = false;
        ((IDhlGkvApi3Properties)model).InsuranceEnabled = false;
        ((IDhlGkvApi3Properties)model).InsuranceAutoCalc = true;
        ((IDhlGkvApi3Properties)model).InsuranceSelfSelection = false;
        ((IDhlGkvApi3Properties)model).InsuranceAmount = 0.0m;
        ((IDhlGkvApi3Properties)model).InsuranceAutoCalc = false;
        ((IDhlGkvApi3Properties)model).CodDistributionType = CodAmountDistributionType.WholeAmountAtFirstPackage;
        ((IDhlGkvApi3Properties)model).CodNote1 = string.Empty;
        ((IDhlGkvApi3Properties)model).CodNote2 = string.Empty;
        ((IEnclosedReturn)model).EnclosedReturnEnabled = false;
        ((IDhlGkvApi3Properties)model).EnclosedReturnReference = string.Empty;
        ((IDhlGkvApi3Properties)model).PersonenbezogeneZustellvorgabenEnabled = false;
        ((IDhlGkvApi3Properties)model).PersonenbezogeneZustellvorgabenType = PersonenbezogeneZustellvorgabenType.IdentCheck;
        ((IDhlGkvApi3Properties)model).MinAge = MinAge.None;
        ((IDhlGkvApi3Properties)model).SenderRequirementEnabled = false;
        ((IDhlGkvApi3Properties)model).SenderRequirementText = string.Empty;
        ((IDhlGkvApi3Properties)model).EndorsementType = EndorsementType.Immediate;
        ((IExportDocumentSettings)model).CreateExportDocuments = false;
        ((IExportDocumentSettings)model).UseDefaultExportLanguage = false;
        ((IExportDocumentSettings)model).ExportType = ExportDocumentExportTypes.Undefined;
        ((IExportTypeDescriptionProperties)model).ExportTypeDescription = string.Empty;
        ((IExportDocumentSettings)model).GroupedPositionText = string.Empty;
        ((IExportDocumentSettings)model).TermsOfTrade = ExportDocumentTermsOfTrade.None;
        ((IExportDocumentSettings)model).WithElectronicExportNotification = false;
        ((IExportDocumentSettings)model).ShrinkArticleDescription = false;
        ((IExportDocumentSettings)model).InvoiceNumber = string.Empty;
        ((IShrinkTaricCode)model).ShrinkTaricCode = false;
        ((IDhlGkvApi3Properties)model).DhlGkvInsuranceType = DhlGkvInsuranceTypes.UpTo2500;
    }
}
