/*
 * Loads product type, label size and label format from the stored configuration through mappers,
 * and builds seven sub-view-models from that same model. On write-back it stores those three
 * values itself. It then passes itself and the target model to a strategy picked by the current
 * product type. The sub-view-models stay reachable through this object's properties, so the
 * strategy can read their values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Model;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta
{
    /// <summary>
    /// ViewModel for DPD Meta product configuration
    /// </summary>
    public class DpdMetaProductViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// Kept from the constructor, but in this class it is read only while building the initial
        /// values; WriteBackValues uses its own parameter instead.
        /// </summary>
        private readonly ICylatroShippingConfigurationModel _model;
        private DpdMetaProduct _productType;
        private DpdMetaLabelSize _labelSize;
        private DpdMetaLabelFormat _labelFormat;
        private int _kShipperAccount;

        /// <summary>
        /// The three setters compare against the fields' default values, so a stored value that
        /// maps to the enum default leaves the field as it is and raises no PropertyChanged.
        /// </summary>
        public DpdMetaProductViewModel(ICylatroShippingConfigurationModel model, int kShipperAccount, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts)
        {
            _model = model;
            _kShipperAccount = kShipperAccount;
            ProductType = DpdMetaProductTypeMapper.FromDb(_model.DpdMetaProductType);
            LabelSize = DpdMetaLabelSizeTypeMapper.FromDb(_model.DpdMetaLabelSize);
            LabelFormat = DpdMetaLabelFormatMapper.FromDb(_model.DpdMetaLabelFormat);
            
            // Initialize sub-viewmodels
            InsuranceViewModel = new DpdMetaInsuranceViewModel(_model);
            // Every sub-view-model is handed the same model instance, so they all start from one
            // stored configuration.
            CodViewModel = new DpdMetaCodViewModel(_model);
            ServiceViewModel = new DpdMetaServiceViewModel(_model);
            HazardousViewModel = new DpdMetaHazardousViewModel(_model);
            ExportDocumentsViewModel = new DpdMetaExportDocumentsViewModel(_model);
            DpdMetaShopDeliveryViewModel = new DpdMetaShopDeliveryViewModel(_model);
            DpdMetaPredictViewModel = new DpdMetaPredictViewModel(_model);
        }

        /// <summary>
        /// Only the three product fields are written directly, and they are written for every
        /// product type. Any other value reaches the model only if the strategy returned for
        /// ProductType writes it.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            // Product settings
            model.DpdMetaProductType = DpdMetaProductTypeMapper.ToDb(ProductType);
            model.DpdMetaLabelSize = DpdMetaLabelSizeTypeMapper.ToDb(LabelSize);
            model.DpdMetaLabelFormat = DpdMetaLabelFormatMapper.ToDb(LabelFormat);

            // The mapped product fields are already on the model when the strategy runs, and the
            // strategy is chosen from ProductType as it stands at the moment of write-back.
            DPDMetaWriteBackProductSettingsFactory.GetStrategy(ProductType).WriteBackValues(this, model);
        }

        /// <summary>
        /// Returns a new empty list on every call, whatever the property values, so this view model
        /// never reports error texts through this method.
        /// </summary>
        public List<string> GetErrorTexts()
        {
            return new List<string>();
        }

        /// <summary>
        /// Gets or sets the shipper account ID
        /// </summary>
        public int kShipperAccount
        {
            get => _kShipperAccount;
            set
            {
                // Stores the value only when it differs and, unlike the enum properties below,
                // raises no PropertyChanged.
                if (value != _kShipperAccount)
                {
                    _kShipperAccount = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the product type
        /// </summary>
        public DpdMetaProduct ProductType
        {
            get => _productType;
            set
            {
                // Notifies only on a real change, so setting the same product again raises no
                // event.
                if (_productType != value)
                {
                    _productType = value;
                    RaisePropertyChanged(nameof(ProductType));
                }
            }
        }


        /// <summary>
        /// Gets or sets the label size
        /// </summary>
        public DpdMetaLabelSize LabelSize
        {
            get => _labelSize;
            set
            {
                // Same change check as ProductType.
                if (_labelSize != value)
                {
                    _labelSize = value;
                    RaisePropertyChanged(nameof(LabelSize));
                }
            }
        }

        /// <summary>
        /// Gets or sets the label format
        /// </summary>
        public DpdMetaLabelFormat LabelFormat
        {
            get => _labelFormat;
            set
            {
                // Same change check as ProductType.
                if (_labelFormat != value)
                {
                    _labelFormat = value;
                    RaisePropertyChanged(nameof(LabelFormat));
                }
            }
        }

        #region Sub ViewModels for Optional Services

        /// <summary>
        /// Gets the service ViewModel
        /// </summary>
        public DpdMetaServiceViewModel ServiceViewModel { get; set; }

        /// <summary>
        /// Gets the insurance ViewModel
        /// </summary>
        public DpdMetaInsuranceViewModel InsuranceViewModel { get; set; }

        /// <summary>
        /// Gets the COD ViewModel
        /// </summary>
        public DpdMetaCodViewModel CodViewModel { get; set; }

        /// <summary>
        /// Settable from outside, so if an instance is replaced after construction, the strategy
        /// sees the new instance when it reads this property.
        /// </summary>
        public DpdMetaExportDocumentsViewModel ExportDocumentsViewModel { get; set; }

        public DpdMetaHazardousViewModel HazardousViewModel { get; set; }

        public DpdMetaShopDeliveryViewModel DpdMetaShopDeliveryViewModel { get; set; }
        public DpdMetaPredictViewModel DpdMetaPredictViewModel { get; set; }
        #endregion
        
    }
}
