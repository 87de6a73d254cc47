/*
 * Edits one ParcelOne shipping configuration. The constructor copies values from an
 * ICylatroShippingConfigurationModel into properties, the screen changes them, and WriteBackValues
 * copies them back to the same model. Enum values pass through the FromDb/ToDb mappers in both
 * directions. On write-back, every product-dependent option is first cleared on the model, and
 * then only the options of the selected ParcelOneProductType are written. An option that belongs
 * to another product type is therefore saved as false or None, even if it is set here. The class
 * implements one interface per ParcelOne product and settings section, and a single instance with
 * shared state serves all of them.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;
using System;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne
{
    /// <summary>
    /// The view model for every ParcelOne product. Which of its option properties reach the model
    /// is decided by ParcelOneProductType, and only when WriteBackValues runs.
    /// </summary>
    public class ParcelOneShippingConfigurationViewModel : ShippingConfigurationViewModelBase,
        IWeightViewModel, IDimensionViewModel, IParcelOneBasicLetterViewModel, IParcelOneCertifiedViewModel,
        IParcelOneBasicViewModel, IParcelOneReturnViewModel, IParcelOneExpressViewModel,
        IParcelOneEcoViewModel, IParcelOneEcoSharedViewModel, IParcelOnePlusViewModel,
        IParcelOneEcoLetterViewModel, IParcelOneExportDocumentsSettingsViewModel, IParcelOneGeneralViewModel,
        IParcelOnePlusLetterViewModel, IParcelOneBasicZViewModel, IParcelOneEcoZViewModel, IParcelOnePlusZViewModel
    {
        /// <summary>
        /// Backing field for ParcelOneProductType. It keeps the enum's default value until the
        /// constructor maps the stored product type into it.
        /// </summary>
        private ParcelOneProductTypes _productType;
        private bool _autoCalcWeight;
        /// <summary>
        /// Backing field for FixWeight. It is derived on load from AutoCalcWeight and is never
        /// written to the model.
        /// </summary>
        private bool _fixWeight;
        /// <summary>
        /// Display title, read from the shipping resources rather than stored in the model.
        /// </summary>
        public override string Title
        {
            get
            {
                return CYLATROShippingResources.ShippingConfiguration_ParcelOneShippingConfigurationViewModel_Title_Text;
            }
        }
        public override string HotLinkUrl
        {
            get
            {
                return CYLATROShippingResources.ShippingConfiguration_ParcelOneShippingConfigurationViewModel_HotLinkUrl_Text;
            }
        }

        /// <summary>
        /// Backing field for the only export-document setting here that raises a change
        /// notification.
        /// </summary>
        private bool _useExportDocumentsPositionCombinedControl;

        /// <summary>
        /// Raises PropertyChanged only when the value really changes, so setting the same value
        /// again fires nothing.
        /// </summary>
        public bool UseExportDocumentsPositionCombinedControl
        {
            get
            {
                return _useExportDocumentsPositionCombinedControl;
            }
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
        /// These export-position texts are plain auto properties without change notifications. They
        /// are copied from the model on load and back on WriteBackValues, whatever the product
        /// type.
        /// </summary>
        public string ExportDocumentPositionCombinedText { get; set; }
        public string ExportDocumentPositionAt { get; set; }
        public string ExportDocumentOrigionCountry { get; set; }
        public string ExportDoumentCombinedPositionTaricCode { get; set; }


        public string Reference2 { get; set; }
        /// <summary>
        /// Weight, MinWeight and the dimensions are always saved, independent of product type.
        /// </summary>
        public decimal Weight { get; set; }
        public decimal MinWeight { get; set; }

        /// <summary>
        /// Raises PropertyChanged only on a real change. Setting it does not update FixWeight in
        /// this class.
        /// </summary>
        public bool AutoCalcWeight
        {
            get { return _autoCalcWeight; }
            set
            {
                if (value != _autoCalcWeight)
                {
                    _autoCalcWeight = value;
                    RaisePropertyChanged(nameof(AutoCalcWeight));
                }
            }
        }


        /// <summary>
        /// Starts as the inverse of the stored AutoCalcWeight: stored true gives false. After that
        /// it is independent, because only AutoCalcWeight is written back.
        /// </summary>
        public bool FixWeight
        {

            get { return _fixWeight; }
            set
            {
                if (_fixWeight != value)
                {
                    _fixWeight = value;
                    RaisePropertyChanged(nameof(FixWeight));
                }
            }
        }
        public decimal Height { get; set; }
        public decimal Length { get; set; }
        public decimal Width { get; set; }

        /// <summary>
        /// Changing the product type here only changes which option subset
        /// WriteBackProductSpecificValues saves later. The option properties themselves are not
        /// cleared.
        /// </summary>
        public ParcelOneProductTypes ParcelOneProductType
        {
            get
            {
                return _productType;
            }
            set
            {
                if (_productType != value)
                {
                    _productType = value;
                    RaisePropertyChanged(nameof(ParcelOneProductType));
                }
            }
        }


        // ParcelOneProperties
        public bool HubConfirmation { get; set; }
        public bool Certified { get; set; }
        public bool CountryConfirmation { get; set; }
        public bool BestChoice { get; set; }
        public bool PackageElimination { get; set; }
        public bool Grossbrief { get; set; }

        public bool Warensendung { get; set; }
        public bool TransportInsurance { get; set; }
        public bool BulkyGoods { get; set; }
        public bool SelectedBulkRecipients { get; set; }

        public bool ShrinkArticleDescription { get; set; }

        public string GroupedPositionText { get; set; }
        public ExportDocumentExportTypes ExportType { get; set; }
        public string ExportTypeDescription { get; set; }
        public ExportDocumentTermsOfTrade TermsOfTrade { get; set; }
        public bool WithElectronicExportNotification { get; set; }
        public bool UseDefaultExportLanguage { get; set; }
        public bool CreateExportDocuments { get; set; }
        public string CustomReference { get; set; }
        public string Comments { get; set; }
        public string CertificateNumber { get; set; }
        public string LicenceNumber { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Saved only for BasicLetter and PlusLetter. For every other product type the reset leaves
        /// the model at None.
        /// </summary>
        public ParcelOneLetterInsuranceTypes LetterInsuranceType { get; set; }
        public bool SmallAndLight { get; set; }
        public bool ReturnLabelEnabled { get; set; }
        /// <summary>
        /// Saved as ParcelOneExpress, and only for Basic, Eco and Plus.
        /// </summary>
        public bool Express { get; set; }


        /// <summary>
        /// Copies every stored value into this view model, including options the current product
        /// type does not use. Switching type on screen therefore shows the values that were last
        /// stored.
        /// </summary>
        public ParcelOneShippingConfigurationViewModel(
            ICylatroShippingConfigurationModel model,
            BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,
            string versandartName
            )
            : base(model, possibleShipperAccounts, versandartName)
        {
            // Setters that raise PropertyChanged can already fire here when the stored value
            // differs from the field default, for example AutoCalcWeight = true.
            Weight = model.Weight;
            MinWeight = model.MinWeight;
            AutoCalcWeight = model.AutoCalcWeight;
            Height = model.Height;
            Width = model.Width;
            // FixWeight has no column of its own. It is derived, so stored AutoCalcWeight false
            // loads as FixWeight true.
            FixWeight = !model.AutoCalcWeight;
            Length = model.Length;
            HubConfirmation = model.HubConfirmation;
            Certified = model.Certified;
            CountryConfirmation = model.CountryConfirmation;
            BestChoice = model.BestChoice;
            PackageElimination = model.PackageElimination;
            TransportInsurance = model.TransportInsurance;
            BulkyGoods = model.BulkyGoods;
            // Reference and ShrinkTaricCode are not declared in this class. They are inherited
            // from ShippingConfigurationViewModelBase.
            Reference = model.Reference;
            Reference2 = model.Reference2;
            InvoiceNumber = model.InvoiceNumber;
            // Converts the stored product type to the ParcelOne view enum. The reverse mapping is
            // applied in WriteBackValues.
            ParcelOneProductType = ParcelOneProductTypesMapper.FromDb(model.ParcelOneProductType);
            SmallAndLight = model.SmallAndLight;
            Grossbrief = model.Grossbrief;
            Warensendung = model.Warensendung;
            // The view names differ from the model names: ReturnLabelEnabled stores to
            // ParcelOneEnclosedReturn, and Express stores to ParcelOneExpress.
            ReturnLabelEnabled = model.ParcelOneEnclosedReturn;
            Express = model.ParcelOneExpress;
            ShrinkTaricCode = model.ShrinkTaricCode;
            SelectedBulkRecipients = model.SelectedBulkRecipients;


            GroupedPositionText = model.GroupedPositionText;
            CreateExportDocuments = model.CreateExportDocuments;
            ExportType = ExportDocumentExportTypesMapper.FromDb(model.ExportType);
            ExportTypeDescription = model.ExportTypeDescription;
            CustomReference = model.CustomReference;
            Comments = model.Comments;
            LicenceNumber = model.LicenceNumber;
            CertificateNumber = model.CertificateNumber;
            // Loaded unconditionally, but written back only by the two letter setters.
            LetterInsuranceType = ParcelOneLetterInsuranceTypesMapper.FromDb(model.ParcelOneLetterInsuranceType);
            UseDefaultExportLanguage = model.UseDefaultExportLanguage;

            ExportDocumentPositionAt = model.ExportDocumentPositionAt;
            ExportDocumentPositionCombinedText = model.ExportDocumentPositionCombinedText;
            ExportDocumentOrigionCountry = model.ExportDocumentOrigionCountry;
            ExportDoumentCombinedPositionTaricCode = model.ExportDoumentCombinedPositionTaricCode;
            UseExportDocumentsPositionCombinedControl = model.UseExportDocumentsPositionCombinedControl;
        }

        /// <summary>
        /// Writes the edited values into the model. The base part runs first, then the general and
        /// weight fields, then the product-specific options, and finally the export-document
        /// settings.
        /// </summary>
        public override void WriteBackValues()
        {
            // The base class writes its own shared settings before the ParcelOne fields are added.
            base.WriteBackValues();

            _model.Weight = Weight;
            _model.MinWeight = MinWeight;
            // Only AutoCalcWeight is persisted. FixWeight has no counterpart in the model.
            _model.AutoCalcWeight = AutoCalcWeight;
            _model.Height = Height;
            _model.Width = Width;
            _model.Length = Length;
            // Stored through the mapper, which mirrors the FromDb conversion done in the
            // constructor.
            _model.ParcelOneProductType = ParcelOneProductTypesMapper.ToDb(ParcelOneProductType);
            _model.Reference = Reference;
            _model.Reference2 = Reference2;
            _model.InvoiceNumber = InvoiceNumber;
            
            _model.GroupedPositionText = GroupedPositionText;

            // Resets, then writes the option subset of the selected type. If the type matches no
            // case, the exception is thrown here, after the fields above are already on the model
            // but before the export settings below.
            WriteBackProductSpecificValues(ParcelOneProductType, _model);

            // Export-document settings are written for every product type, after the
            // product-specific options.
            _model.CreateExportDocuments = CreateExportDocuments;
            _model.ExportType = ExportDocumentExportTypesMapper.ToDb(ExportType);
            _model.ExportTypeDescription = ExportTypeDescription;
            _model.CustomReference = CustomReference;
            _model.Comments = Comments;
            _model.LicenceNumber = LicenceNumber;
            _model.CertificateNumber = CertificateNumber;
            _model.UseDefaultExportLanguage= UseDefaultExportLanguage;
            _model.ShrinkTaricCode = ShrinkTaricCode;
            _model.ExportDocumentPositionAt = ExportDocumentPositionAt;
    _model.ExportDocumentPositionCombinedText = ExportDocumentPositionCombinedText;
    _model.ExportDocumentOrigionCountry = ExportDocumentOrigionCountry;
    _model.ExportDoumentCombinedPositionTaricCode = ExportDoumentCombinedPositionTaricCode;
    _model.UseExportDocumentsPositionCombinedControl = UseExportDocumentsPositionCombinedControl;
        }

        /// <summary>
        /// Applies the product rule on save. All product flags are cleared first, then the matching
        /// setter restores its own subset. Example: with Eco selected and HubConfirmation true
        /// here, the model ends with HubConfirmation false, because SetEcoProperties does not write
        /// it.
        /// </summary>
        private void WriteBackProductSpecificValues(ParcelOneProductTypes parcelOneProductType, ICylatroShippingConfigurationModel model)
        {
            // Must run before the switch. Otherwise options written under an earlier product type
            // would remain on the model.
            ResetProductModel(model);
            // Each of the nine product types has exactly one setter. A new enum member needs its
            // own case, or saving will throw.
            switch (parcelOneProductType)
            {
                case ParcelOneProductTypes.Basic:
                    SetBasicProperties(model);
                    break;
                case ParcelOneProductTypes.BasicLetter:
                    SetBasicLetterProperties(model);
                    break;
                case ParcelOneProductTypes.Eco:
                    SetEcoProperties(model);
                    break;
                case ParcelOneProductTypes.EcoLetter:
                    SetEcoLetterProperties(model);
                    break;
                case ParcelOneProductTypes.Plus:
                    SetPlusProperties(model);
                    break;
                case ParcelOneProductTypes.PlusLetter:
                    SetPlusLetterProperties(model);
                    break;
                case ParcelOneProductTypes.BasicZ:
                    SetBasicZProperties(model);
                    break;
                case ParcelOneProductTypes.EcoZ:
                    SetEcoZProperties(model);
                    break;
                case ParcelOneProductTypes.PlusZ:
                    SetPlusZProperties(model);
                    break;
                // Reached for any ParcelOneProductTypes value outside the nine listed cases. By
                // then the model's product flags have already been cleared.
                default:
                    throw new ArgumentOutOfRangeException(nameof(parcelOneProductType));
            }
        }

        /// <summary>
        /// PlusZ writes insurance, elimination, bulky goods and hub confirmation.
        /// </summary>
        private void SetPlusZProperties(ICylatroShippingConfigurationModel model)
        {
            model.TransportInsurance = TransportInsurance;
            model.PackageElimination = PackageElimination;
            model.BulkyGoods = BulkyGoods;
            model.HubConfirmation = HubConfirmation;
        }

        /// <summary>
        /// EcoZ writes only PackageElimination and SmallAndLight.
        /// </summary>
        private void SetEcoZProperties(ICylatroShippingConfigurationModel model)
        {
            model.PackageElimination = PackageElimination;
            model.SmallAndLight = SmallAndLight;
        }

        /// <summary>
        /// BasicZ writes only PackageElimination and TransportInsurance.
        /// </summary>
        private void SetBasicZProperties(ICylatroShippingConfigurationModel model)
        {
            model.PackageElimination = PackageElimination;
            model.TransportInsurance = TransportInsurance;
        }

        /// <summary>
        /// PlusLetter writes hub confirmation, certification, letter insurance and elimination.
        /// </summary>
        private void SetPlusLetterProperties(ICylatroShippingConfigurationModel model)
        {
            model.HubConfirmation = HubConfirmation;
            model.Certified = Certified;
            model.ParcelOneLetterInsuranceType = ParcelOneLetterInsuranceTypesMapper.ToDb(LetterInsuranceType);
            model.PackageElimination = PackageElimination;
        }

        /// <summary>
        /// Plus is the only type that saves SelectedBulkRecipients. It also saves return label and
        /// express.
        /// </summary>
        private void SetPlusProperties(ICylatroShippingConfigurationModel model)
        {
            model.BestChoice = BestChoice;
            model.PackageElimination = PackageElimination;
            model.BulkyGoods = BulkyGoods;
            model.TransportInsurance = TransportInsurance;
            model.ParcelOneEnclosedReturn = ReturnLabelEnabled;
            model.ParcelOneExpress = Express;
            model.SelectedBulkRecipients = SelectedBulkRecipients;
        }

        /// <summary>
        /// EcoLetter is the only type that saves Grossbrief and Warensendung.
        /// </summary>
        private void SetEcoLetterProperties(ICylatroShippingConfigurationModel model)
        {
            model.PackageElimination = PackageElimination;
            model.HubConfirmation = HubConfirmation;
            model.CountryConfirmation = CountryConfirmation;
            model.SmallAndLight = SmallAndLight;
            model.Grossbrief = Grossbrief;
            model.Warensendung = Warensendung;
        }

        /// <summary>
        /// Eco saves SmallAndLight together with return label and express, but not
        /// TransportInsurance.
        /// </summary>
        private void SetEcoProperties(ICylatroShippingConfigurationModel model)
        {
            model.PackageElimination = PackageElimination;
            model.BestChoice = BestChoice;
            model.SmallAndLight = SmallAndLight;
            model.ParcelOneEnclosedReturn = ReturnLabelEnabled;
            model.ParcelOneExpress = Express;
        }

        /// <summary>
        /// BasicLetter saves certification, country and hub confirmation, and the mapped letter
        /// insurance.
        /// </summary>
        private void SetBasicLetterProperties(ICylatroShippingConfigurationModel model)
        {
            model.HubConfirmation = HubConfirmation;
            model.Certified = Certified;
            model.CountryConfirmation = CountryConfirmation;
            model.BestChoice = BestChoice;
            model.PackageElimination = PackageElimination;
            model.ParcelOneLetterInsuranceType = ParcelOneLetterInsuranceTypesMapper.ToDb(LetterInsuranceType);
        }

        /// <summary>
        /// Basic saves best choice, elimination, insurance, return label and express.
        /// </summary>
        private void SetBasicProperties(ICylatroShippingConfigurationModel model)
        {
            model.BestChoice = BestChoice;
            model.PackageElimination = PackageElimination;
            model.TransportInsurance = TransportInsurance;
            model.ParcelOneEnclosedReturn = ReturnLabelEnabled;
            model.ParcelOneExpress = Express;
        }

        /// <summary>
        /// Clears every product-dependent option on the model: all flags become false and the
        /// letter insurance becomes None. The product-specific setter then restores only what the
        /// chosen type supports. Any option a setter writes must also be reset here. Otherwise a
        /// value saved under an earlier product type would stay in the model after switching types.
        /// </summary>
        private void ResetProductModel(ICylatroShippingConfigurationModel model)
        {
            model.BestChoice = false;
            model.PackageElimination = false;
            model.TransportInsurance = false;
            model.HubConfirmation = false;
            model.Certified = false;
            model.ParcelOneLetterInsuranceType =
                prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes.None;
            model.CountryConfirmation = false;
            model.BulkyGoods = false;
            model.Grossbrief = false;
            model.Warensendung = false;
            model.SmallAndLight = false;
            model.ParcelOneEnclosedReturn = false;
            model.ParcelOneExpress = false;
            model.SelectedBulkRecipients = false;
        }
    }
}
