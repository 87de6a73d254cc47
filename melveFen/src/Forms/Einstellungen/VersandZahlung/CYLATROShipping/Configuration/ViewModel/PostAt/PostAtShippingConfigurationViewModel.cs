/*
 * Holds the editable Post AT shipping configuration for a settings form and moves it between a
 * persisted configuration model and bindable properties. The constructor reads each value by
 * casting the model to a specific settings interface, and converts enums through mappers.
 * WriteBackValues casts again and stores the edited values on the same model. The return-service
 * account is held in a selector view model, which is built from the accounts passed in.
 * AutoCalcWeight and FixWeight form an inverse pair that raises change notifications for both
 * names. PostAtCustomsOptionsMapper converts customs options in both directions and falls back to
 * Standard.
 */
#region

using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum.ExportDocuments.PostAt;
using CodAmountDistributionTypes = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums.CodAmountDistributionTypes;
using CodAmountDistributionTypesMapper = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper.CodAmountDistributionTypesMapper;
using PostAtProductTypes = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums.PostAtProductTypes;
using PostAtProductTypesMapper = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Mapper.PostAtProductTypesMapper;
using PostAtCustomsOptions = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums.PostAtCustomsOptions;
using AccountTypes =
    melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums.AccountTypes;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt
{
    /// <summary>
    /// Edit surface for one Post AT shipping method: the base class keeps the model in _model, and
    /// this class adds carrier-specific weight, service, return-account and export-document
    /// settings.
    /// </summary>
    public class PostAtShippingConfigurationViewModel : ShippingConfigurationViewModelBase,
        IWeightViewModel, IValidatableViewModel, IPostAtExportDocumentSettingsViewModel, IExportDocumentsPositionCombinedViewModel
    {
        /// <summary>
        /// Copies values out of the model into properties, so the form edits copies until
        /// WriteBackValues runs.
        /// </summary>
        public PostAtShippingConfigurationViewModel(
            ICylatroShippingConfigurationModel model,
            BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,
            string versandartName) : base(model, possibleShipperAccounts, versandartName)
        {
            // Each cast requires the model to implement that interface; a model lacking one throws
            // InvalidCastException here and again in WriteBackValues.
            CreateExportDocuments = ((IExportDocumentSettings)model).CreateExportDocuments;
            // The selector offers possibleShipperAccounts limited to the Return account type, with
            // the model's stored return account as its initial choice.
            ReturnServiceShipperAccount = new(
                possibleShipperAccounts,
                ((IReturnServiceAccount)model).ReturnServiceShipperAccount,
                new[] { AccountTypes.Return });
            // The stored product type is translated into the view model's own enum;
            // WriteBackValues translates it back with the matching ToDb.
            PostAtProductTypes = PostAtProductTypesMapper.FromDb(((IPostAtProperties)model).PostAtProductType);
            CodAmountDistributionType = CodAmountDistributionTypesMapper.FromDb(((ICodProperties)model).CodAmountDistributionType);
            Bulkfreight = ((IBulkfreightProperties)model).Bulkfreight;
            Breakable = ((IPostAtProperties)model).Breakable;
            Evening = ((IPostAtProperties)model).Evening;
            TwentyFourHours = ((IPostAtProperties)model).TwentyFourHours;
            Weight = ((IWeightProperties)model).Weight;
            MinWeight = ((IWeightProperties)model).MinWeight;
            EnclosedReturns = ((IPostAtProperties)model).EnclosedReturns;
            // This goes through the AutoCalcWeight setter, so loading true raises change
            // notifications for AutoCalcWeight and FixWeight, while loading false changes nothing
            // because the field already defaults to false.
            AutoCalcWeight = ((IWeightProperties)model).AutoCalcWeight;
            ExportTypeDescription = ((IExportTypeDescriptionProperties)model).ExportTypeDescription;
            // An unrecognised stored customs option loads as Standard, so saving without edits
            // writes Standard back.
            CustomsOptions = PostAtCustomsOptionsMapper.FromDb(((IPostAtExportDocumentSettings)model).CustomsOptions);
            AmountOfInvoices = ((IPostAtExportDocumentSettings)model).AmountOfInvoices;
            AmountOfCertificatesOfOrigin = ((IPostAtExportDocumentSettings)model).AmountOfCertificatesOfOrigin;
            AmountOfExportLicenses = ((IPostAtExportDocumentSettings)model).AmountOfExportLicenses;
            AmountOfWaybills = ((IPostAtExportDocumentSettings)model).AmountOfWaybills;
            DeliveryInstructions = ((IPostAtExportDocumentSettings)model).DeliveryInstructions;
            ExportDocumentPositionAt = ((IExportDocumentPositionCombinedProperties)model).ExportDocumentPositionAt;
            ExportDocumentPositionCombinedText = ((IExportDocumentPositionCombinedProperties)model).ExportDocumentPositionCombinedText;
            ExportDocumentOrigionCountry = ((IExportDocumentPositionCombinedProperties)model).ExportDocumentOrigionCountry;
            ExportDoumentCombinedPositionTaricCode = ((IExportDocumentPositionCombinedProperties)model).ExportDoumentCombinedPositionTaricCode;
            UseExportDocumentsPositionCombinedControl = ((IExportDocumentPositionCombinedProperties)model).UseExportDocumentsPositionCombinedControl;
            ShrinkTaricCode = ((IShrinkTaricCode)model).ShrinkTaricCode;

            // If the stored return account was not resolved to a selection, but the model has one
            // and the selector is not in test-system mode, the stored account is wrapped directly.
            // This keeps it selected and lets WriteBackValues write it back.
            if (ReturnServiceShipperAccount.ShipperAccount is null
                && ((IReturnServiceAccount)_model).ReturnServiceShipperAccount is not null
                && !ReturnServiceShipperAccount.Testsystem)
            {
                // _model is the same object as the model parameter, because the base constructor
                // received it.
                ReturnServiceShipperAccount.ShipperAccount =
                    new SlimShipperAccountViewModel(((IReturnServiceAccount)_model).ReturnServiceShipperAccount);
            }
        }

        /// <summary>
        /// Loaded from and written back to IExportDocumentSettings on the model.
        /// </summary>
        public bool CreateExportDocuments { get; set; }
        /// <summary>
        /// Title and HotLinkUrl come from the resource file rather than from the model.
        /// </summary>
        public override string Title => CYLATROShippingResources.ShippingConfiguration_PostAtShippingConfigurationViewModel_Title_Text;
        public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_PostAtShippingConfigurationViewModel_HotLinkUrl_Text;

        /// <summary>
        /// Its ShipperAccount is null when no return account is chosen; WriteBackValues then leaves
        /// the model's account unchanged.
        /// </summary>
        public SelectShipperAccountViewModel ReturnServiceShipperAccount { get; set; }

        /// <summary>
        /// The property has the same name as its enum type; the using alias at the top picks the
        /// view-model enum, not the persisted one.
        /// </summary>
        public PostAtProductTypes PostAtProductTypes { get; set; }
        public CodAmountDistributionTypes CodAmountDistributionType { get; set; }
        public bool Bulkfreight { get; set; }
        public bool Breakable { get; set; }
        public bool Evening { get; set; }
        public bool TwentyFourHours { get; set; }
        public decimal Weight { get; set; }
        public decimal MinWeight { get; set; }
        public bool EnclosedReturns { get; set; }
        /// <summary>
        /// Backing field for AutoCalcWeight, kept so the setter can skip notifications when the
        /// value does not change.
        /// </summary>
        private bool _autoCalcWeight;

        /// <summary>
        /// Base values are written first, then this class's properties; each assignment casts
        /// _model to the interface that owns the field, as in the constructor.
        /// </summary>
        public override void WriteBackValues()
        {
            // Lets the base class store the settings it loaded itself before the carrier-specific
            // fields are written.
            base.WriteBackValues();

            ((IBulkfreightProperties)_model).Bulkfreight = Bulkfreight;
            ((ICodProperties)_model).CodAmountDistributionType = CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);
            ((IWeightProperties)_model).AutoCalcWeight = AutoCalcWeight;
            ((IWeightProperties)_model).Weight = Weight;
            ((IWeightProperties)_model).MinWeight = MinWeight;
            ((IPostAtProperties)_model).PostAtProductType = PostAtProductTypesMapper.ToDb(PostAtProductTypes);
            ((IPostAtProperties)_model).Breakable = Breakable;
            ((IPostAtProperties)_model).Evening = Evening;
            ((IPostAtProperties)_model).TwentyFourHours = TwentyFourHours;
            ((IExportTypeDescriptionProperties)_model).ExportTypeDescription = ExportTypeDescription;
            ((IPostAtExportDocumentSettings)_model).AmountOfExportLicenses = AmountOfExportLicenses;
            ((IPostAtExportDocumentSettings)_model).AmountOfWaybills = AmountOfWaybills;
            ((IPostAtExportDocumentSettings)_model).AmountOfInvoices = AmountOfInvoices;
            ((IPostAtExportDocumentSettings)_model).AmountOfCertificatesOfOrigin = AmountOfCertificatesOfOrigin;
            ((IExportDocumentSettings)_model).CreateExportDocuments = CreateExportDocuments;
            ((IPostAtExportDocumentSettings)_model).CustomsOptions = PostAtCustomsOptionsMapper.ToDb(CustomsOptions);
            ((IPostAtExportDocumentSettings)_model).DeliveryInstructions = DeliveryInstructions;
            ((IPostAtProperties)_model).EnclosedReturns = EnclosedReturns;
            // With no return account selected, the model keeps its previous one.
            if (ReturnServiceShipperAccount.ShipperAccount is not null)
                ((IReturnServiceAccount)_model).ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount.Model;
            ((IShrinkTaricCode)_model).ShrinkTaricCode = ShrinkTaricCode;
            ((IExportDocumentPositionCombinedProperties)_model).ExportDocumentPositionAt = ExportDocumentPositionAt;
            ((IExportDocumentPositionCombinedProperties)_model).ExportDocumentPositionCombinedText = ExportDocumentPositionCombinedText;
            ((IExportDocumentPositionCombinedProperties)_model).ExportDocumentOrigionCountry = ExportDocumentOrigionCountry;
            ((IExportDocumentPositionCombinedProperties)_model).ExportDoumentCombinedPositionTaricCode = ExportDoumentCombinedPositionTaricCode;
            ((IExportDocumentPositionCombinedProperties)_model).UseExportDocumentsPositionCombinedControl = UseExportDocumentsPositionCombinedControl;
        }

        /// <summary>
        /// FixWeight is derived from this value, so a change raises notifications for both names to
        /// keep bindings to either one current.
        /// </summary>
        public bool AutoCalcWeight
        {
            get => _autoCalcWeight;
            set
            {
                // Writing the same value returns early, so bindings that echo values back do not
                // cause repeated notifications.
                if (_autoCalcWeight == value)
                {
                    return;
                }

                _autoCalcWeight = value;
                RaisePropertyChanged(nameof(AutoCalcWeight));
                RaisePropertyChanged(nameof(FixWeight));
            }
        }

        /// <summary>
        /// Inverse of AutoCalcWeight with no storage of its own; for example, setting it true while
        /// AutoCalcWeight is true stores AutoCalcWeight as false.
        /// </summary>
        public bool FixWeight
        {
            get => !AutoCalcWeight;
            set
            {
                // Returns when the requested value already equals the current FixWeight (which is
                // !AutoCalcWeight).
                if (!AutoCalcWeight == value)
                {
                    return;
                }

                // The AutoCalcWeight setter already raises both notifications; the two calls below
                // raise them a second time.
                AutoCalcWeight = !value;
                RaisePropertyChanged(nameof(FixWeight));
                RaisePropertyChanged(nameof(AutoCalcWeight));
            }
        }

        /// <summary>
        /// Loaded from and written back to IExportTypeDescriptionProperties.
        /// </summary>
        public string ExportTypeDescription { get; set; }
        /// <summary>
        /// From here through Aufgabeschein, the constructor does not load these properties and
        /// WriteBackValues does not save them; they keep their defaults in this class.
        /// </summary>
        public ExportDocumentExportTypes ExportType { get; set; }
        public DHLShared.Enums.ExportDocumentTermsOfTrade TermsOfTrade { get; set; }
        public bool WithElectronicExportNotification { get; set; }
        public bool UseDefaultExportLanguage { get; set; }
        public bool GroupExportPositions { get; set; }
        /// <summary>
        /// The null-forgiving initializer only silences nullable warnings; the value is still null
        /// at runtime until something assigns it.
        /// </summary>
        public string GroupedPositionText { get; set; } = null!;
        public bool ShrinkArticleDescription { get; set; }
        public string InvoiceNumber { get; set; } = null!;
        public string CustomReference { get; set; } = null!;
        public string Comments { get; set; } = null!;
        public string LicenceNumber { get; set; } = null!;
        public string CertificateNumber { get; set; } = null!;
        /// <summary>
        /// Holds the view-model enum; PostAtCustomsOptionsMapper converts it on load and on save.
        /// </summary>
        public PostAtCustomsOptions CustomsOptions { get; set; }
        public bool Cp71 { get; set; }
        public bool Cn23 { get; set; }
        public bool Aufgabeschein { get; set; }
        /// <summary>
        /// The four document counts are plain ints copied to and from IPostAtExportDocumentSettings
        /// without range checks here.
        /// </summary>
        public int AmountOfInvoices { get; set; }
        public int AmountOfCertificatesOfOrigin { get; set; }
        public int AmountOfExportLicenses { get; set; }
        public int AmountOfWaybills { get; set; }
        public string DeliveryInstructions { get; set; }
        /// <summary>
        /// These five combined-position settings are copied to and from
        /// IExportDocumentPositionCombinedProperties under the names used there.
        /// </summary>
        public string ExportDocumentPositionAt { get; set; }
        public string ExportDocumentPositionCombinedText { get; set; }
        public string ExportDocumentOrigionCountry { get; set; }
        public string ExportDoumentCombinedPositionTaricCode { get; set; }
        public bool UseExportDocumentsPositionCombinedControl { get; set; }
        public bool ShrinkTaricCode { get; set; }
    }
}

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Mapper
{
    using PostAtCustomsOptions = prireTec.classes.Models.Shipping.Enum.ExportDocuments.PostAt.PostAtCustomsOptions;

    /// <summary>
    /// Converts between the persisted customs option enum (aliased here as PostAtCustomsOptions)
    /// and the view-model enum in Enums, case by case rather than by numeric value.
    /// </summary>
    public static class PostAtCustomsOptionsMapper
    {
        /// <summary>
        /// Each of the five known persisted values maps to its own view-model value; any other
        /// value, such as an integer cast to the enum, becomes Standard.
        /// </summary>
        public static Enums.PostAtCustomsOptions FromDb(PostAtCustomsOptions postAtCustomsOption)
        {
            return postAtCustomsOption switch
            {
                PostAtCustomsOptions.Standard => Enums.PostAtCustomsOptions.Standard,
                PostAtCustomsOptions.Present => Enums.PostAtCustomsOptions.Geschenk,
                PostAtCustomsOptions.Documents => Enums.PostAtCustomsOptions.Dokumente,
                PostAtCustomsOptions.Sample => Enums.PostAtCustomsOptions.Muster,
                PostAtCustomsOptions.ReturnGoods => Enums.PostAtCustomsOptions.Retourware,
                _ => Enums.PostAtCustomsOptions.Standard
            };
        }

        /// <summary>
        /// Reverses FromDb for the five known values, so a load followed by a save keeps them
        /// unchanged; any other view-model value is saved as Standard.
        /// </summary>
        public static PostAtCustomsOptions ToDb(Enums.PostAtCustomsOptions postAtCustomsOption)
        {
            return postAtCustomsOption switch
            {
                Enums.PostAtCustomsOptions.Standard => PostAtCustomsOptions.Standard,
                Enums.PostAtCustomsOptions.Geschenk => PostAtCustomsOptions.Present,
                Enums.PostAtCustomsOptions.Dokumente => PostAtCustomsOptions.Documents,
                Enums.PostAtCustomsOptions.Muster => PostAtCustomsOptions.Sample,
                Enums.PostAtCustomsOptions.Retourware => PostAtCustomsOptions.ReturnGoods,
                _ => PostAtCustomsOptions.Standard,
            };
        }
    }
}
