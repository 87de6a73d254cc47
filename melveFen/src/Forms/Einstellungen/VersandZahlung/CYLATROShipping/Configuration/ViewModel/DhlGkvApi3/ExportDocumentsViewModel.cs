/*
 * Holds the export-document settings of a shipping configuration while they are being edited. The
 * constructor copies every value from the configuration model, and WriteBackValues copies them
 * back. Both directions convert the export type and the terms of trade with their mappers, because
 * the model stores them in a different form from the enums used here.
 * ValidateExportTypeDescription checks the one rule that depends on several fields at once. The
 * 255-character limits are attached as attributes, so the validating base class has to check them.
 */
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;

public class ExportDocumentsViewModel : ValidatableViewModelBase, IExportDocumentsPositionCombinedViewModel
{
    public ExportDocumentsViewModel(ICylatroShippingConfigurationModel model)
    {
        
        // Each assignment goes through the property setter, so the three properties that raise
        // change notifications will fire one here whenever the loaded value differs from the field
        // default.
        CreateExportDocuments = model.CreateExportDocuments;
        GroupedPositionText = model.GroupedPositionText;
        ShrinkArticleDescription = model.ShrinkArticleDescription;
        // The model's stored export type is converted to the enum here, and ToDb in
        // WriteBackValues reverses it. A value the mapper cannot map is therefore never stored
        // unchanged.
        ExportType = ExportDocumentExportTypesMapper.FromDb(model.ExportType);
        ExportTypeDescription = model.ExportTypeDescription;
        TermsOfTrade = ExportDocumentTermsOfTradeMapper.FromDb(model.TermsOfTrade);
        InvoiceNumber = model.InvoiceNumber;
        WithElectronicExportNotification = model.WithElectronicExportNotification;
        ShrinkTaricCode = model.ShrinkTaricCode;
        // The model names the two customs references AddresseesCustomsReference and
        // SendersCustomsReference. WriteBackValues writes the same pairs back, so the two lists
        // must be kept in step when a field is added.
        ExportCustomsReferenceNumberAddressee = model.AddresseesCustomsReference;
        ExportCustomsReferenceNumberSender = model.SendersCustomsReference;
        UsePostalDeliveredDutyPaid = model.UsePostalDeliveredDutyPaid;
        MrnNumber = model.MrnNumber;
        ExportDocumentPositionAt = model.ExportDocumentPositionAt;
        ExportDocumentPositionCombinedText = model.ExportDocumentPositionCombinedText;
        ExportDocumentOrigionCountry = model.ExportDocumentOrigionCountry;
        ExportDoumentCombinedPositionTaricCode = model.ExportDoumentCombinedPositionTaricCode;
        UseExportDocumentsPositionCombinedControl = model.UseExportDocumentsPositionCombinedControl;
    }
    
    private bool _createExportDocuments;
    public bool CreateExportDocuments
    {
        get => _createExportDocuments;
        set
        {
            // The equality check stops a notification when the value has not changed. The same
            // pattern is used by ShrinkTaricCode and UseExportDocumentsPositionCombinedControl.
            if (_createExportDocuments != value)
            {
                _createExportDocuments = value;
                RaisePropertyChanged(nameof(CreateExportDocuments));
            }
        }
    }
    
    private bool _ShrinkTaricCode;
    public bool ShrinkTaricCode
    {
        get => _ShrinkTaricCode;
        set
        {
            if (_ShrinkTaricCode != value)
            {
                _ShrinkTaricCode = value;
                RaisePropertyChanged(nameof(ShrinkTaricCode));
            }
        }
    }
    
    
    private bool _useExportDocumentsPositionCombinedControl;
    public bool UseExportDocumentsPositionCombinedControl
    {
        get => _useExportDocumentsPositionCombinedControl;
        set
        {
            if (_useExportDocumentsPositionCombinedControl != value)
            {
                _useExportDocumentsPositionCombinedControl = value;
                RaisePropertyChanged(nameof(UseExportDocumentsPositionCombinedControl));
            }
        }
    }

    /// <summary>
    /// From here on the properties are auto-properties. Changing them from code raises no change
    /// notification, unlike the three properties above.
    /// </summary>
    public ExportDocumentExportTypes ExportType { get; set; }
    /// <summary>
    /// The 255-character limit is only declared here. Whatever evaluates MaxLengthValidation
    /// enforces it, so this class does not cut the text short itself.
    /// </summary>
    [MaxLengthValidation(MaxLength = 255)]
    public string MrnNumber { get; set; }
    [MaxLengthValidation(MaxLength = 255)]
    public string ExportTypeDescription { get; set; }
    [MaxLengthValidation(MaxLength = 255)]
    public string ExportCustomsReferenceNumberAddressee { get; set; }
    [MaxLengthValidation(MaxLength = 255)]
    public string ExportCustomsReferenceNumberSender { get; set; }
    [MaxLengthValidation(MaxLength = 255)]
    public string InvoiceNumber { get; set; }
    public ExportDocumentTermsOfTrade TermsOfTrade { get; set; }
    public bool WithElectronicExportNotification { get; set; }
    public bool UsePostalDeliveredDutyPaid { get; set; }
    [MaxLengthValidation(MaxLength = 255)]
    public string GroupedPositionText { get; set; }
    public bool ShrinkArticleDescription { get; set; }
    /// <summary>
    /// These four position texts carry no length attribute, so nothing in this class limits their
    /// length.
    /// </summary>
    public string ExportDocumentPositionCombinedText { get; set; }
    public string ExportDocumentPositionAt { get; set; }
    public string ExportDocumentOrigionCountry { get; set; }
    public string ExportDoumentCombinedPositionTaricCode { get; set; }
    /// <summary>
    /// Every property loaded by the constructor is written back here. The order of the assignments
    /// does not matter, because each one sets a separate member of the model.
    /// </summary>
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        model.CreateExportDocuments = CreateExportDocuments;
        model.ExportType = ExportDocumentExportTypesMapper.ToDb(ExportType);
        model.ExportTypeDescription = ExportTypeDescription;
        model.GroupedPositionText = GroupedPositionText;
        model.TermsOfTrade = ExportDocumentTermsOfTradeMapper.ToDb(TermsOfTrade);
        model.WithElectronicExportNotification = WithElectronicExportNotification;
        model.ShrinkArticleDescription = ShrinkArticleDescription;
        model.InvoiceNumber = InvoiceNumber;
        model.ShrinkTaricCode = ShrinkTaricCode;
        model.AddresseesCustomsReference = ExportCustomsReferenceNumberAddressee;
        model.SendersCustomsReference = ExportCustomsReferenceNumberSender;
        model.UsePostalDeliveredDutyPaid = UsePostalDeliveredDutyPaid;    
        model.MrnNumber = MrnNumber;    
        model.ExportDocumentPositionAt = ExportDocumentPositionAt;
        model.ExportDocumentPositionCombinedText = ExportDocumentPositionCombinedText;
        model.ExportDocumentOrigionCountry = ExportDocumentOrigionCountry;
        model.ExportDoumentCombinedPositionTaricCode = ExportDoumentCombinedPositionTaricCode;
        model.UseExportDocumentsPositionCombinedControl = UseExportDocumentsPositionCombinedControl;
    }
    /// <summary>
    /// Returns an error text, or an empty string when the rule holds. The description is required
    /// only when all three conditions apply. For example, CreateExportDocuments true, ExportType
    /// Other and a description of "  " return the error. The same values with CreateExportDocuments
    /// false return empty.
    /// </summary>
    public string ValidateExportTypeDescription()
    {
        if (CreateExportDocuments && ExportType == ExportDocumentExportTypes.Other &&
            string.IsNullOrWhiteSpace(ExportTypeDescription))
        {
            return CYLATROShippingResources.ShippingConfiguration_DhlVersendenInternationalViewModel_ExportTypeDescription_Empty_Error_Text;
        }

        return string.Empty;
    }
}
