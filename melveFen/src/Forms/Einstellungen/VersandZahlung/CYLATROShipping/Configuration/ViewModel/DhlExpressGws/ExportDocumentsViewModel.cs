/*
 * Holds the export-document settings of a shipping configuration for editing. The constructor
 * reads each value from the model by casting it to several settings interfaces, and converts the
 * export type and payment info from their stored enums into view-model enums through mappers.
 * WriteBackValues does the reverse: it casts the model the same way and copies every value back,
 * so the intended order is to construct, edit, then write back. Only three boolean properties
 * raise change notifications. The other properties are plain auto-properties, and assigning to
 * them notifies nobody.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;

/// <summary>
/// The four properties marked inheritdoc near the end of the class satisfy the combined-position
/// interface. The string properties carry a 255-character MaxLengthValidation that the validatable
/// base is expected to evaluate.
/// </summary>
public class ExportDocumentsViewModel : ValidatableViewModelBase, IExportDocumentsPositionCombinedViewModel
{
    /// <summary>
    /// Backing fields for the only three properties whose setters notify; their default is false
    /// until the constructor assigns them.
    /// </summary>
    private bool _createExportDocuments;
    private bool _ShrinkTaricCode;
    private bool _useExportDocumentsPositionCombinedControl;

    /// <summary>
    /// Each cast throws InvalidCastException if the model does not implement that interface, so the
    /// model must implement all seven interfaces used here. The values are assigned through the
    /// public setters.
    /// </summary>
    public ExportDocumentsViewModel(ICylatroShippingConfigurationModel model)
    {
        // Because this goes through the notifying setter, a stored true raises PropertyChanged
        // during construction, while a stored false equals the field default and raises nothing.
        CreateExportDocuments = ((IExportDocumentSettings)model).CreateExportDocuments;
        GroupedPositionText = ((IExportDocumentSettings)model).GroupedPositionText;
        ShrinkArticleDescription = ((IExportDocumentSettings)model).ShrinkArticleDescription;
        ExportType = ExportDocumentExportTypesMapper.FromDb(((IExportDocumentSettings)model).ExportType);
        ExportTypeDescription = ((IExportTypeDescriptionProperties)model).ExportTypeDescription;
        // FromDb throws ArgumentOutOfRangeException if the stored value is not one of the fourteen
        // terms it lists, so the view model cannot be built from such a model.
        PaymentInfo = DhlExpressGwsPaymentInfoMapper.FromDb(((IDhlExpressGwsProperties)model).PaymentInfo);
        InvoiceNumber = ((IExportDocumentSettings)model).InvoiceNumber;
        MrnNumber = ((IExportMrnProperties)model).MrnNumber;
        WithElectronicExportNotification = ((IExportDocumentSettings)model).WithElectronicExportNotification;
        ShrinkTaricCode = ((IShrinkTaricCode)model).ShrinkTaricCode;
        ExportCustomsReferenceNumberAddressee = ((IExportDocumentSettings)model).AddresseesCustomsReference;
        ExportCustomsReferenceNumberSender = ((IExportDocumentSettings)model).SendersCustomsReference;
        IsPaperlessTrade = ((IDhlExpressGwsSharedProperties)model).IsPaperlessTrade;
        ExportDocumentPositionAt = ((IExportDocumentPositionCombinedProperties)model).ExportDocumentPositionAt;
        ExportDocumentPositionCombinedText =
            ((IExportDocumentPositionCombinedProperties)model).ExportDocumentPositionCombinedText;
        ExportDocumentOrigionCountry =
            ((IExportDocumentPositionCombinedProperties)model).ExportDocumentOrigionCountry;
        ExportDoumentCombinedPositionTaricCode =
            ((IExportDocumentPositionCombinedProperties)model).ExportDoumentCombinedPositionTaricCode;
        // Read last, but nothing in the constructor depends on this order, since no setter here
        // looks at another property.
        UseExportDocumentsPositionCombinedControl =
            ((IExportDocumentPositionCombinedProperties)model).UseExportDocumentsPositionCombinedControl;
    }

    /// <summary>
    /// Gets or sets the selected Exportdocument ExportType
    /// </summary>
    /// <value>ExportDocumentExportTypes Value</value>
    public ExportDocumentExportTypes ExportType { get; set; }

    /// <summary>
    /// Gets or sets the Exporttype description
    /// </summary>
    /// <value>string value</value>
    [MaxLengthValidation(MaxLength = 255)]
    public string ExportTypeDescription { get; set; }

    /// <summary>
    /// Gets or sets the Exportcustomsreference number addressee
    /// </summary>
    [MaxLengthValidation(MaxLength = 255)]
    public string ExportCustomsReferenceNumberAddressee { get; set; }

    /// <summary>
    /// Gets or sets the Exportcustomsreference number sender
    /// </summary>
    [MaxLengthValidation(MaxLength = 255)]
    public string ExportCustomsReferenceNumberSender { get; set; }

    /// <summary>
    /// Gets or sets the Invoice number
    /// </summary>
    /// <value> Rechnungsnummer </value>
    [MaxLengthValidation(MaxLength = 255)]
    public string InvoiceNumber { get; set; }

    /// <summary>
    /// Gets or sets the MRN number
    /// </summary>
    /// <value> MRN Nummer </value>
    [MaxLengthValidation(MaxLength = 255)]
    public string MrnNumber { get; set; }

    /// <summary>
    /// Gets or sets the payment info
    /// </summary>
    public DhlExpressGwsPaymentInfo PaymentInfo { get; set; }

    /// <summary>
    /// Gets or sets if electronic export notification is enabled
    /// </summary>
    public bool WithElectronicExportNotification { get; set; }

    /// <summary>
    /// Gets or sets if this is a paperless trade shipment
    /// </summary>
    public bool IsPaperlessTrade { get; set; }

    /// <summary>
    /// Gets or sets the grouped position text
    /// </summary>
    [MaxLengthValidation(MaxLength = 255)]
    public string GroupedPositionText { get; set; }

    /// <summary>
    /// Gets or sets the ShrinkArticleDescription
    /// </summary>
    public bool ShrinkArticleDescription { get; set; }

    /// <summary>
    /// Gets or sets the CreateExportDocuments
    /// </summary>
    /// <value>bool value</value>
    public bool CreateExportDocuments
    {
        // The equality guard keeps repeated assignments of the same value from raising
        // PropertyChanged, so bindings only refresh on a real change.
        get => _createExportDocuments;
        set
        {
            if (_createExportDocuments == value) return;
            _createExportDocuments = value;
            RaisePropertyChanged(nameof(CreateExportDocuments));
        }
    }

    /// <summary>
    /// Gets or sets if the taric code should be processed
    /// </summary>
    /// <value>bool value</value>
    public bool ShrinkTaricCode
    {
        // The field name differs in casing from the other backing fields, but the notification
        // uses nameof of the property, so bindings receive the correct name.
        get => _ShrinkTaricCode;
        set
        {
            if (_ShrinkTaricCode == value) return;
            _ShrinkTaricCode = value;
            RaisePropertyChanged(nameof(ShrinkTaricCode));
        }
    }

    /// <summary>
    /// Gets or sets UseExportDocumentsPositionCombinedControl
    /// </summary>
    /// <value>bool value</value>
    public bool UseExportDocumentsPositionCombinedControl
    {
        // The same guard-then-notify pattern applies; assigning false on a fresh instance does
        // nothing because the field already holds false.
        get => _useExportDocumentsPositionCombinedControl;
        set
        {
            if (_useExportDocumentsPositionCombinedControl == value) return;
            _useExportDocumentsPositionCombinedControl = value;
            RaisePropertyChanged(nameof(UseExportDocumentsPositionCombinedControl));
        }
    }

    /// <inheritdoc/>
    public string ExportDocumentPositionCombinedText { get; set; }

    /// <inheritdoc/>
    public string ExportDocumentPositionAt { get; set; }

    /// <inheritdoc/>
    public string ExportDocumentOrigionCountry { get; set; }

    /// <inheritdoc/>
    public string ExportDoumentCombinedPositionTaricCode { get; set; }

    /// <summary>
    /// This writes the same eighteen values the constructor read, through the same interface casts.
    /// The two enum values go through the mappers' ToDb. If ToDb throws for the payment info, the
    /// four values written before it stay on the model and the rest stay unchanged. For example,
    /// CreateExportDocuments, ExportType, ExportTypeDescription and GroupedPositionText are already
    /// updated at that point. The strings are copied as they are, without checking their length
    /// here.
    /// </summary>
    public void WriteBackValues(ICylatroShippingConfigurationModel model)
    {
        ((IExportDocumentSettings)model).CreateExportDocuments = CreateExportDocuments;
        ((IExportDocumentSettings)model).ExportType = ExportDocumentExportTypesMapper.ToDb(ExportType);
        ((IExportTypeDescriptionProperties)model).ExportTypeDescription = ExportTypeDescription;
        ((IExportDocumentSettings)model).GroupedPositionText = GroupedPositionText;
        ((IDhlExpressGwsProperties)model).PaymentInfo = DhlExpressGwsPaymentInfoMapper.ToDb(PaymentInfo);
        ((IExportDocumentSettings)model).WithElectronicExportNotification = WithElectronicExportNotification;
        ((IExportDocumentSettings)model).ShrinkArticleDescription = ShrinkArticleDescription;
        ((IExportDocumentSettings)model).InvoiceNumber = InvoiceNumber;
        ((IExportMrnProperties)model).MrnNumber = MrnNumber;
        ((IShrinkTaricCode)model).ShrinkTaricCode = ShrinkTaricCode;
        ((IExportDocumentSettings)model).AddresseesCustomsReference = ExportCustomsReferenceNumberAddressee;
        ((IExportDocumentSettings)model).SendersCustomsReference = ExportCustomsReferenceNumberSender;
        ((IDhlExpressGwsSharedProperties)model).IsPaperlessTrade = IsPaperlessTrade;
        ((IExportDocumentPositionCombinedProperties)model).ExportDocumentPositionAt = ExportDocumentPositionAt;
        ((IExportDocumentPositionCombinedProperties)model).ExportDocumentPositionCombinedText =
            ExportDocumentPositionCombinedText;
        ((IExportDocumentPositionCombinedProperties)model).ExportDocumentOrigionCountry =
            ExportDocumentOrigionCountry;
        ((IExportDocumentPositionCombinedProperties)model).ExportDoumentCombinedPositionTaricCode =
            ExportDoumentCombinedPositionTaricCode;
        ((IExportDocumentPositionCombinedProperties)model).UseExportDocumentsPositionCombinedControl =
            UseExportDocumentsPositionCombinedControl;
    }
}
