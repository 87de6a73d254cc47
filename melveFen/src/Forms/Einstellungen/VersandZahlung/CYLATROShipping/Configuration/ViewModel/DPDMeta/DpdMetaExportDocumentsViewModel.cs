using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta
{
    /// <summary>
    /// ViewModel for DPD Meta export documents and customs filing configuration
    /// </summary>
    public class DpdMetaExportDocumentsViewModel : ValidatableViewModelBase, IExportDocumentsPositionCombinedViewModel
    {
        /// <summary>
        /// Backing fields exist only for the properties that raise change notifications; the other
        /// properties are plain auto-properties and do not notify bound controls.
        /// </summary>
        private bool _createExportDocuments;
        private bool _shrinkTaricCode;
        private bool _useExportDocumentsPositionCombinedControl;

        /// <summary>
        /// Copies every stored value into the view model once; later edits stay here until
        /// WriteBackValues is called. Unlike the hazardous view model, a null model is not guarded
        /// and fails on the first read.
        /// </summary>
        public DpdMetaExportDocumentsViewModel(ICylatroShippingConfigurationModel model)
        {
            // Export documents settings
            CreateExportDocuments = model.CreateExportDocuments;
            // Grouped text and the shrink flag sit under Position Combined below but are loaded
            // here with the export document settings.
            GroupedPositionText = model.GroupedPositionText;
            ShrinkArticleDescription = model.ShrinkArticleDescription;

            // Export declaration
            ExportType = DpdMetaInternationalCustomExportReasonMapper.FromDb(model.DpdMetaInternationalCustomExportReason);
            ExportTypeDescription = model.ExportTypeDescription;
            TermsOfTrade = DpdMetaInternationalCustomTermsMapper.FromDb(model.DpdMetaInternationalCustomTerm);
            InvoiceNumber = model.InvoiceNumber;
            WithElectronicExportNotification = model.WithElectronicExportNotification;
            ShrinkTaricCode = model.ShrinkTaricCode;
            // The view model names differ from the stored names: addressee maps to
            // AddresseesCustomsReference and sender to SendersCustomsReference.
            ExportCustomsReferenceNumberAddressee = model.AddresseesCustomsReference;
            ExportCustomsReferenceNumberSender = model.SendersCustomsReference;
            UsePostalDeliveredDutyPaid = model.UsePostalDeliveredDutyPaid;
            MrnNumber = model.MrnNumber;
            
            // Position combined
            ExportDocumentPositionAt = model.ExportDocumentPositionAt;
            ExportDocumentPositionCombinedText = model.ExportDocumentPositionCombinedText;
            ExportDocumentOrigionCountry = model.ExportDocumentOrigionCountry;
            ExportDoumentCombinedPositionTaricCode = model.ExportDoumentCombinedPositionTaricCode;
            UseExportDocumentsPositionCombinedControl = model.UseExportDocumentsPositionCombinedControl;
        }

        #region Export Documents Settings

        /// <summary>
        /// Gets or sets whether to create export documents
        /// </summary>
        public bool CreateExportDocuments
        {
            // Setters raise PropertyChanged only on a real change, so assigning the same value
            // from the constructor or from a binding sends no notification.
            get => _createExportDocuments;
            set
            {
                if (_createExportDocuments != value)
                {
                    _createExportDocuments = value;
                    RaisePropertyChanged(nameof(CreateExportDocuments));
                }
            }
        }

        #endregion

        #region Export Declaration

        /// <summary>
        /// Gets or sets the export type/reason
        /// </summary>
        public DpdMetaInternationalCustomExportReasons ExportType { get; set; }

        /// <summary>
        /// Gets or sets the MRN number (Movement Reference Number)
        /// </summary>
        [MaxLengthValidation(MaxLength = 255)]
        public string MrnNumber { get; set; }

        /// <summary>
        /// Gets or sets the export type description
        /// </summary>
        [MaxLengthValidation(MaxLength = 255)]
        public string ExportTypeDescription { get; set; }

        /// <summary>
        /// Gets or sets the customs reference number of the addressee
        /// </summary>
        [MaxLengthValidation(MaxLength = 255)]
        public string ExportCustomsReferenceNumberAddressee { get; set; }

        /// <summary>
        /// Gets or sets the customs reference number of the sender
        /// </summary>
        [MaxLengthValidation(MaxLength = 255)]
        public string ExportCustomsReferenceNumberSender { get; set; }

        /// <summary>
        /// Gets or sets the invoice number
        /// </summary>
        [MaxLengthValidation(MaxLength = 255)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the terms of trade (incoterms)
        /// </summary>
        public DpdMetaInternationalCustomTerms TermsOfTrade { get; set; }

        /// <summary>
        /// Gets or sets whether to use electronic export notification
        /// </summary>
        public bool WithElectronicExportNotification { get; set; }

        /// <summary>
        /// Gets or sets whether to use postal delivered duty paid
        /// </summary>
        public bool UsePostalDeliveredDutyPaid { get; set; }

        #endregion

        #region Position Combined

        /// <summary>
        /// Gets or sets the grouped position text
        /// </summary>
        [MaxLengthValidation(MaxLength = 255)]
        public string GroupedPositionText { get; set; }

        /// <summary>
        /// Gets or sets whether to shrink article description
        /// </summary>
        public bool ShrinkArticleDescription { get; set; }

        /// <summary>
        /// Gets or sets whether taric codes should be shrinked
        /// </summary>
        public bool ShrinkTaricCode
        {
            get => _shrinkTaricCode;
            set
            {
                if (_shrinkTaricCode != value)
                {
                    _shrinkTaricCode = value;
                    RaisePropertyChanged(nameof(ShrinkTaricCode));
                }
            }
        }

        /// <summary>
        /// Switches the combined position control on or off; notifies so that bound controls can
        /// follow the switch.
        /// </summary>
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
        /// Plain combined position values with no length validation, unlike the 255 character
        /// fields above.
        /// </summary>
        public string ExportDocumentPositionCombinedText { get; set; }

        public string ExportDocumentPositionAt { get; set; }

        public string ExportDocumentOrigionCountry { get; set; }

        public string ExportDoumentCombinedPositionTaricCode { get; set; }

        #endregion

        /// <summary>
        /// Writes all fields back in one pass. The customs reason and terms are also written by
        /// DpdMetaInternationalViewModel, so whichever runs last decides the stored value.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            // Export documents settings
            model.CreateExportDocuments = CreateExportDocuments;

            // Export declaration
            model.DpdMetaInternationalCustomExportReason = DpdMetaInternationalCustomExportReasonMapper.ToDb(ExportType);
            model.ExportTypeDescription = ExportTypeDescription;
            model.GroupedPositionText = GroupedPositionText;
            // The enum goes through the shared mapper so the stored representation stays separate
            // from the UI enum.
            model.DpdMetaInternationalCustomTerm = DpdMetaInternationalCustomTermsMapper.ToDb(TermsOfTrade);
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
    }
}
