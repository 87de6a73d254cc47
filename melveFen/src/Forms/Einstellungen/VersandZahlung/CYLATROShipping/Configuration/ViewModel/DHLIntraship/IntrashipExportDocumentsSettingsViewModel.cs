/*
 * Holds the export-document settings of an Intraship configuration. The constructor copies values
 * from the settings model and converts the export type, terms of trade and invoice type through
 * their mappers, and WriteBackValues converts them back into the same model. CreateExportDocuments
 * is neither read from nor written to the model; the owning configuration view model sets it, and
 * here it only affects validation. Each field check returns an empty string when valid or a
 * resource error text otherwise, and Validate combines them into one result.
 */
using melveFen.Extensions;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship;

public class IntrashipExportDocumentsSettingsViewModel : ValidatableViewModelBase, IIntrashipExportDocumentSettingsViewModel
{
    #region Fields
    /// <summary>
    /// Kept for WriteBackValues and exposed read-only through Model.
    /// </summary>
    private readonly IIntrashipExportDocumentSettings _model;
    #endregion Fields
    #region Constructors
    public IntrashipExportDocumentsSettingsViewModel(IIntrashipExportDocumentSettings model)
    {
        _model = model;
        GroupedPositionText = model.GroupedPositionText;
        ShrinkArticleDescription = model.ShrinkArticleDescription;

        ExportType = ExportDocumentExportTypesMapper.FromDb(model.ExportType);
        ExportTypeDescription = model.ExportTypeDescription;
        TermsOfTrade = ExportDocumentTermsOfTradeMapper.FromDb(model.TermsOfTrade);
        UseDefaultExportLanguage = model.UseDefaultExportLanguage;
        InvoiceType = ExportDocumentInvoiceTypesMapper.FromDb(model.InvoiceType);
        WithElectronicExportNotification = model.WithElectronicExportNotification;
        ShrinkTaricCode = model.ShrinkTaricCode;
    }
    #endregion Constructors
    #region Properties
    public IIntrashipExportDocumentSettings Model => _model;

    public ExportDocumentExportTypes ExportType
    {
        get;
        set;
    }

    public string ExportTypeDescription
    {
        get;
        set;
    }

    public ExportDocumentTermsOfTrade TermsOfTrade
    {
        get;
        set;
    }

    public bool WithElectronicExportNotification
    {
        get;
        set;
    }

    public bool UseDefaultExportLanguage
    {
        get;
        set;
    }

    public bool ShrinkArticleDescription
    {
        get;
        set;
    }

    public bool ShrinkTaricCode
    {
        get;
        set;
    }

    public string InvoiceNumber
    {
        get;
        set;
    }

    public string GroupedPositionText
    {
        get;
        set;
    }

    /// <summary>
    /// Set by the owning configuration view model instead of being loaded from the model; it
    /// decides whether the export-type description is required.
    /// </summary>
    public bool CreateExportDocuments
    {
        get;
        set;
    }

    public ExportDocumentInvoiceTypes InvoiceType
    {
        get;
        set;
    }
    #endregion Properties
    #region Methods
    public void WriteBackValues()
    {
        // With no model, the call writes nothing.
        if (_model is not null)
        {
            _model.UseDefaultExportLanguage = UseDefaultExportLanguage;
            _model.ExportType = ExportDocumentExportTypesMapper.ToDb(ExportType);
            _model.ExportTypeDescription = ExportTypeDescription;
            _model.GroupedPositionText = GroupedPositionText;
            _model.TermsOfTrade = ExportDocumentTermsOfTradeMapper.ToDb(TermsOfTrade);
            _model.WithElectronicExportNotification = WithElectronicExportNotification;
            _model.ShrinkArticleDescription = ShrinkArticleDescription;
            _model.InvoiceType = ExportDocumentInvoiceTypesMapper.ToDb(InvoiceType);
            _model.ShrinkTaricCode = ShrinkTaricCode;
        }
    }

    /// <summary>
    /// A description is required only when export documents are on, the type is Other and the
    /// description is null, empty or whitespace; with CreateExportDocuments false, type Other and a
    /// blank description, the result is still an empty string.
    /// </summary>
    public string ValidateExportTypeDescription()
    {
        if (CreateExportDocuments && ExportType == ExportDocumentExportTypes.Other && string.IsNullOrWhiteSpace(ExportTypeDescription))
        {
            return CYLATROShippingResources.ShippingConfiguration_IntrashipExportDocumentsSettingsViewModel_ValidateExportTypeDescription_ExportTypeDescriptionIsEmpty_Error_Text;
        }
        return string.Empty;
    }

    /// <summary>
    /// Unlike the description check, this one applies whether or not export documents are created.
    /// </summary>
    public string ValidateGroupedPositionText()
    {
        if (string.IsNullOrWhiteSpace(GroupedPositionText))
        {
            return CYLATROShippingResources.ShippingConfiguration_IntrashipExportDocumentsSettingsViewModel_ValidateGroupedPositionText_GroupedPositionTextIsEmpty_Error_Text;
        }
        return string.Empty;

    }

    /// <summary>
    /// Passes only when both checks return blank text; because of the short-circuit, the
    /// grouped-position check is skipped once the description check fails.
    /// </summary>
    public override bool Validate()
    {
        return string.IsNullOrWhiteSpace(ValidateExportTypeDescription()) && string.IsNullOrWhiteSpace(ValidateGroupedPositionText());
    }
    #endregion Methods
}
