/*
 * Holds the export-document settings of a shipping configuration for editing. The constructor
 * copies each value out of the configuration model and converts export type and terms of trade
 * from their stored form through mappers. WriteBackValues copies the values into a model again,
 * using the mappers' ToDb direction. Only CreateExportDocuments, ShrinkTaricCode and
 * UseExportDocumentsPositionCombinedControl raise PropertyChanged; the other properties are plain
 * auto-properties. ValidateExportTypeDescription reports a missing description for the Other
 * export type as an error text, and an empty string means valid.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4
{
    public class ExportDocumentsViewModel : ValidatableViewModelBase, IExportDocumentsPositionCombinedViewModel
    {
        /// <summary>
        /// Backing fields of the three notifying properties; each is changed only through its
        /// setter's change guard.
        /// </summary>
        private bool _createExportDocuments;
        private bool _ShrinkTaricCode;
        private bool _useExportDocumentsPositionCombinedControl;

        public ExportDocumentsViewModel(ICylatroShippingConfigurationModel model)
        {
            // Assigned through the setter, so a stored true raises PropertyChanged already during
            // construction, while a stored false matches the field default and raises nothing.
            CreateExportDocuments = model.CreateExportDocuments;

            GroupedPositionText = model.GroupedPositionText;
            ShrinkArticleDescription = model.ShrinkArticleDescription;
            // The stored export type is converted by the mapper; WriteBackValues converts it back
            // with ExportDocumentExportTypesMapper.ToDb.
            ExportType = ExportDocumentExportTypesMapper.FromDb(model.ExportType);
            ExportTypeDescription = model.ExportTypeDescription;
            TermsOfTrade = ExportDocumentTermsOfTradeMapper.FromDb(model.TermsOfTrade);
            InvoiceNumber = model.InvoiceNumber;
            WithElectronicExportNotification = model.WithElectronicExportNotification;
            ShrinkTaricCode = model.ShrinkTaricCode;
            // The names differ between the two sides: the model's AddresseesCustomsReference and
            // SendersCustomsReference feed the addressee and sender reference properties here, and
            // WriteBackValues maps them back the same way.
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

        /// <summary>
        /// Carries a MaxLengthValidation attribute with a 255-character limit, as do the other
        /// string properties marked the same way; edits to it raise no PropertyChanged.
        /// </summary>
        [MaxLengthValidation(MaxLength = 255)] public string MrnNumber { get; set; }

        public ExportDocumentExportTypes ExportType { get; set; }

        [MaxLengthValidation(MaxLength = 255)] public string ExportTypeDescription { get; set; }

        [MaxLengthValidation(MaxLength = 255)] public string ExportCustomsReferenceNumberAddressee { get; set; }

        [MaxLengthValidation(MaxLength = 255)] public string ExportCustomsReferenceNumberSender { get; set; }

        [MaxLengthValidation(MaxLength = 255)] public string InvoiceNumber { get; set; }

        public ExportDocumentTermsOfTrade TermsOfTrade { get; set; }

        public bool WithElectronicExportNotification { get; set; }

        public bool UsePostalDeliveredDutyPaid { get; set; }

        [MaxLengthValidation(MaxLength = 255)] public string GroupedPositionText { get; set; }

        public bool ShrinkArticleDescription { get; set; }

        public bool CreateExportDocuments
        {
            get => _createExportDocuments;
            set
            {
                // Change guard: the event is raised only when the value really differs, so setting
                // true twice raises it once.
                if (_createExportDocuments != value)
                {
                    _createExportDocuments = value;
                    RaisePropertyChanged(nameof(CreateExportDocuments));
                }
            }
        }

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
        /// These four combined-position strings carry no length attribute and raise no change
        /// notification.
        /// </summary>
        public string ExportDocumentPositionCombinedText { get; set; }
        public string ExportDocumentPositionAt { get; set; }
        public string ExportDocumentOrigionCountry { get; set; }
        public string ExportDoumentCombinedPositionTaricCode { get; set; }

        /// <summary>
        /// Copies every property into the given model unconditionally, so values such as the export
        /// type description are stored even while CreateExportDocuments is false. Enum properties
        /// go through the mappers' ToDb direction, and nothing is validated here.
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
        /// Returns the error text only when export documents are to be created, the export type is
        /// Other and the description is null, empty or whitespace. For example, Other with "  "
        /// fails, while any type passes when CreateExportDocuments is false.
        /// </summary>
        public string ValidateExportTypeDescription()
        {
            if (CreateExportDocuments)
            {
                if (ExportType == ExportDocumentExportTypes.Other && string.IsNullOrWhiteSpace(ExportTypeDescription))
                {
                    return CYLATROShippingResources
                        .ShippingConfiguration_DhlVersendenInternationalViewModel_ExportTypeDescription_Empty_Error_Text;
                }
            }

            // An empty string signals that the description is valid.
            return string.Empty;
        }
    }
}
