/*
 * Holds the editable DHL product selection for one shipping configuration: the product type, an
 * EKP chosen from the shipper account's list, the option flags and child view models for cash on
 * delivery, insurance, sender requirements and similar groups. The constructor reads all values
 * from the configuration model, while the EKP list is filled later by LoadEkp. WriteBackValues
 * stores the type and EKP id, then hands the product-specific fields to the strategy that
 * WriteBackProductSettingsFactory picks for the current type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Model;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Account;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4
{
    public class ProductViewModel : ValidatableViewModelBase
    {
        private readonly ICylatroShippingConfigurationModel _model;
        private readonly IDhlEkpRepository _ekpRepository;

        private IList<EkpViewModel> _availableEkps;
        private Product _productType;
        private int _kShipperAccount;
        private EkpViewModel _ekp;
        private readonly Action<int> _openEkpManagementCommand;
        private bool _showNationalBeilegeRetoure;

        /// <summary>
        /// Copies every flag from the model but loads no EKPs, so Ekp and AvailableEkps stay null
        /// until LoadEkp runs. All six child view models read the same model instance.
        /// </summary>
        public ProductViewModel(ICylatroShippingConfigurationModel model, IDhlEkpRepository ekpRepository, int kShipperAccount, 
            Action<int> openEkpManagementCommand)
        {
            _model = model;
            _ekpRepository = ekpRepository;
            _kShipperAccount = kShipperAccount;
            _openEkpManagementCommand = openEkpManagementCommand;



            ProductType = ProductTypeMapper.FromDb(_model.DhlGkvApi4ProductType);
            BulkFreight = _model.DhlGkvApi4BulkFreight;
            NoNeighbourDelivery = _model.DhlGkvApi4NoNeighbourDelivery;
            ParcelOutletRouting = _model.DhlGkvApi4ParcelOutletRouting;
            Premium = _model.DhlGkvApi4PremiumEnabled;
            Economy = _model.DhlGkvApi4EconomyEnabled;
            CDP = _model.DhlGkvApi4CDPEnabled;
            ReturnImmediately = _model.DhlGkvApi4ImmediateReturn;
            GoGreen = _model.DhlGkvApi4GoGreenPlusEnabled;

            CodViewModel = new CodViewModel(_model);
            PersonenbezogeneZustellvorgabenViewModel = new PersonenbezogeneZustellvorgabenViewModel(_model);
            InsuranceViewModel = new InsuranceViewModel(_model);
            SenderRequirementsViewModel = new SenderRequirementsViewModel(_model);
            EndorsementViewModel = new EndorsementViewModel(_model);
            ExportDocumentsViewModel = new ExportDocumentsViewModel(_model);

            // This call is needed because the ProductType setter refreshes
            // ShowNationalBeilegeRetoure only on a change. If the mapped type equals the field's
            // default, the setter returns early and the flag would never be computed.
            SetNationalBeilegeRetoure(ProductType);
        }

        /// <summary>
        /// Requires a selected Ekp, since Ekp.Id is read directly; GetErrorTexts reports a missing
        /// selection. Flags that the chosen strategy does not copy, such as NoNeighbourDelivery for
        /// Kleinpaket, keep whatever the target model already holds.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            model.DhlGkvApi4ProductType = ProductTypeMapper.ToDb(ProductType);
            model.DhlGkvApi4ProductEkpId = Ekp.Id;

            var mapper = WriteBackProductSettingsFactory.GetStrategy(ProductType);
            mapper.WriteBackValues(this, model);
        }

        public bool ShowNationalBeilegeRetoure
        {
            get => _showNationalBeilegeRetoure;
            set
            {
                _showNationalBeilegeRetoure = value;
                RaisePropertyChanged(nameof(ShowNationalBeilegeRetoure));
            }
        }

        /// <summary>
        /// Returns an empty list when an EKP is selected; a missing selection is the only check
        /// made here.
        /// </summary>
        public List<string> GetErrorTexts()
        {
            var errors = new List<string>();

            if (Ekp == null)
            {
                errors.Add(CYLATROShippingResources
                    .ShippingConfiguration_DhlGkvApi4_ProductViewModel_NoEkpSelected_Error_Text);
            }

            return errors;
        }

        /// <summary>
        /// Rebuilds the list for the current shipper account and reselects by the id stored in the
        /// model, not by the previous selection. A default id gives no selection. An id absent from
        /// this account's list also ends as null through FirstOrDefault, which GetErrorTexts then
        /// reports.
        /// </summary>
        internal void LoadEkp()
        {
            _availableEkps = _ekpRepository
                .LoadBykShipperAccount(_kShipperAccount)
                .Select(ekp => new EkpViewModel(ekp)).ToList();

            // Assigning through the property gives bindings a change notification, which setting
            // the field alone does not.
            AvailableEkps = _availableEkps;

            if (_model.DhlGkvApi4ProductEkpId != default)
            {
                this.Ekp = _availableEkps.FirstOrDefault(ekp => ekp.Id == _model.DhlGkvApi4ProductEkpId);
            }
            else
            {
                this.Ekp = null;
            }
        }

        public int kShipperAccount
        {
            get => _kShipperAccount;
            set
            {
                // Setting the same account again does nothing, so the list is not reloaded and the
                // current selection survives. A different account rebuilds the list and the
                // selection through LoadEkp.
                if (value != _kShipperAccount)
                {
                    _kShipperAccount = value;
                    LoadEkp();
                }
            }
        }

        public Action<int> OpenEkpManagementCommand => _openEkpManagementCommand;

        public EkpViewModel Ekp
        {
            get => _ekp;
            set
            {
                // Assigning the current value again returns early and raises no notification.
                if (value == _ekp)
                {
                    return;
                }

                _ekp = value;
                RaisePropertyChanged(nameof(Ekp));
            }
        }

        public Product ProductType
        {
            get => _productType;
            set
            {
                // Only a real change raises the notification and updates
                // ShowNationalBeilegeRetoure, which follows the type.
                if (_productType != value)
                {
                    _productType = value;
                    RaisePropertyChanged(nameof(ProductType));
                    SetNationalBeilegeRetoure(value);
                }
            }
        }

        /// <summary>
        /// Only Paket and Kleinpaket show the national Beilege return option; every other product,
        /// including Europaket and the international ones, hides it.
        /// </summary>
        private void SetNationalBeilegeRetoure(Product type)
        {
            if (type == Product.Paket || type == Product.Kleinpaket)
            {
                ShowNationalBeilegeRetoure = true;
            }
            else
            {
                ShowNationalBeilegeRetoure = false;
            }
        }

        public IList<EkpViewModel> AvailableEkps
        {
            get => _availableEkps;
            private set
            {
                _availableEkps = value;
                RaisePropertiesChanged(nameof(AvailableEkps));
            }
        }

        public PersonenbezogeneZustellvorgabenViewModel PersonenbezogeneZustellvorgabenViewModel { get; set; }
        public CodViewModel CodViewModel { get; set; }
        public InsuranceViewModel InsuranceViewModel { get; set; }
        public SenderRequirementsViewModel SenderRequirementsViewModel { get; set; }
        public EndorsementViewModel EndorsementViewModel { get; set; }
        public ExportDocumentsViewModel ExportDocumentsViewModel { get; set; }

        public bool ParcelOutletRouting { get; set; }
        public bool BulkFreight { get; set; }
        public bool NoticeOfNonDeliverability { get; set; }
        public bool NoNeighbourDelivery { get; set; }
        public bool ReturnImmediately { get; set; }
        public bool Premium { get; set; }
        public bool Economy { get; set; }
        public bool CDP { get; set; }
        public bool GoGreen { get; set; }
    }
}
