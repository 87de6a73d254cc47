/*
 * Edits the settings of a Hermes HSI shipping configuration: package size, dimensions, weight
 * rules, delivery options, notifications, enclosed-return references and the return-service
 * account. The constructor copies everything out of the model, much of it through a cast to
 * IHermesHsiProperties. WriteBackValues copies it all back in one pass. The size class is loaded
 * as stored, but once height, width or length changes, DeterminePackageClass recomputes it from
 * the dimensions, and the size setter raises a change notification so bound controls follow. Edits
 * reach the model only when WriteBackValues runs.
 */
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Mapper;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.Models.Shipping.Configuration;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi
{
    public class HermesHsiShippingConfigurationViewModel : ShippingConfigurationViewModelBase, 
        IDimensionViewModel, INotifyPropertyChanged, IValidatableViewModel, IWeightViewModel
    {
        /// <summary>
        /// Backing fields for the properties whose setters raise notifications or recompute the
        /// size class; the constructor writes the dimension fields directly to bypass those
        /// setters.
        /// </summary>
        private bool _autoCalcWeight;
        private bool _fixWeight;
        private decimal _height;
        private HermesHsiSizeTypes _hermesHsiSizeType;
        private decimal _length;
        private decimal _width;

        public HermesHsiShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName) :
            base(model, possibleShipperAccounts, versandartName)
        {
            Bulkfreight = model.Bulkfreight;
            // The model must implement IHermesHsiProperties or the cast throws; a stored size
            // outside XS to XL makes the mapper throw.
            HermesHsiSizeType = HermesHsiSizeTypesMapper.FromDb(((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties)model).HermesHsiSizeType);
            CodAmountDistributionType = CodAmountDistributionTypesMapper.FromDb(model.CodAmountDistributionType);

            IsEnabledForReturnService = model.IsEnabledForReturn;

            // The dimensions go into the fields, not the properties, because their setters would
            // call DeterminePackageClass and overwrite the size class just loaded. For example, a
            // stored L with height 10, width 20 and length 30 would become S.
            _width = model.Width;
            _length = model.Length;
            _height = model.Height;

            AutoCalcWeight = model.AutoCalcWeight;
            // FixWeight starts as the inverse of AutoCalcWeight, but the two setters are
            // independent afterwards and only AutoCalcWeight is written back.
            FixWeight = !model.AutoCalcWeight;
            MinWeight = model.MinWeight;
            Weight = model.Weight;

            NoNeighbourhoodDelivery = model.NoNeighbourhoodDelivery;
            IsExpress = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) model).IsExpress;
            DangerousGoods = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) model).DangerousGoods;
            CompactParcel = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) model).CompactParcel;
            
            EveningDelivery = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) model).EveningDelivery;
            UseEMailNotification = model.UseEMailNotification;
            UseSmsNotification = model.UseSmsNotification;

            UseEnclosedReturn = model.EnclosedReturnEnabled;
            IsDigitalSalesCustomer = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) model).IsDigitalSalesCustomer;
            BeilegeReturnReference1 = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) model).BeilegeReturnReference1;
            BeilegeReturnReference2 = ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) model).BeilegeReturnReference2;

            // Only Return accounts are offered. If the selector finds none although the model
            // holds one, and it is not on the test system, the model's account is wrapped and
            // assigned.
            ReturnServiceShipperAccount = new SelectShipperAccountViewModel(possibleShipperAccounts, model.ReturnServiceShipperAccount,
                new[] { AccountTypes.Return });
            if (ReturnServiceShipperAccount.ShipperAccount == null && _model.ReturnServiceShipperAccount != null && !ReturnServiceShipperAccount.Testsystem)
            {
                ReturnServiceShipperAccount.ShipperAccount = new SlimShipperAccountViewModel(_model.ReturnServiceShipperAccount);
            }
        }

        public override string Title => CYLATROShippingResources.ShippingConfiguration_HermesHsiShippingConfigurationViewModel_Title_Text;

        public override string HotLinkUrl => CYLATROShippingResources.ShippingConfiguration_HermesHsiShippingConfigurationViewModel_HotLinkUrl_Text;

        public CodAmountDistributionTypes CodAmountDistributionType { get; set; }

        public bool Bulkfreight { get; set; }

        /// <summary>
        /// PropertyChanged is raised only when the value really changes, so a recalculation that
        /// yields the same class sends no notification.
        /// </summary>
        public HermesHsiSizeTypes HermesHsiSizeType
        {
            get => _hermesHsiSizeType;
            set
            {
                if (value != _hermesHsiSizeType)
                {
                    _hermesHsiSizeType = value;
                    RaisePropertyChanged(nameof(HermesHsiSizeType));
                }
            }
        }

        /// <summary>
        /// A changed height, width or length triggers a recalculation but raises no PropertyChanged
        /// of its own; only a size class that actually changes is announced.
        /// </summary>
        public decimal Height
        {
            get => _height;
            set
            {
                if (value != _height)
                {
                    _height = value;

                    // recalculate package class
                    HermesHsiSizeType = DeterminePackageClass();
                }
            }
        }

        public decimal Width
        {
            get => _width;
            set
            {
                if (value != _width)
                {
                    _width = value;

                    // recalculate package class
                    HermesHsiSizeType = DeterminePackageClass();
                }
            }
        }

        public decimal Length
        {
            get => _length;
            set
            {
                if (value != _length)
                {
                    _length = value;

                    // recalculate package class
                    HermesHsiSizeType = DeterminePackageClass();
                }
            }
        }

        public SelectShipperAccountViewModel ReturnServiceShipperAccount { get; set; }

        public decimal Weight { get; set; }

        public decimal MinWeight { get; set; }

        /// <summary>
        /// AutoCalcWeight and FixWeight notify on change, unlike Weight and MinWeight, which are
        /// plain auto-properties.
        /// </summary>
        public bool AutoCalcWeight
        {
            get => _autoCalcWeight;
            set
            {
                if (value != _autoCalcWeight)
                {
                    _autoCalcWeight = value;
                    RaisePropertyChanged(nameof(AutoCalcWeight));
                }
            }
        }

        public bool FixWeight
        {
            get => _fixWeight;
            set
            {
                if (value != _fixWeight)
                {
                    _fixWeight = value;
                    RaisePropertyChanged(nameof(FixWeight));
                }
            }
        }

        public bool NoNeighbourhoodDelivery { get; set; }

        public bool IsExpress { get; set; }

        public bool DangerousGoods { get; set; }
        public bool CompactParcel { get; set; }

        public bool EveningDelivery { get; set; }
        public bool UseSmsNotification { get; set; }

        public bool UseEMailNotification { get; set; }

        public bool UseEnclosedReturn { get; set; }

        public bool IsDigitalSalesCustomer { get; set; }

        public string BeilegeReturnReference1 { get; set; }

        public string BeilegeReturnReference2 { get; set; }

        public override void WriteBackValues()
        {
            // Base values are written first, then the HSI fields; the size class is saved as it
            // stands, whether loaded or recomputed from the dimensions.
            base.WriteBackValues();

            _model.Bulkfreight = Bulkfreight;
            _model.CodAmountDistributionType = CodAmountDistributionTypesMapper.ToDb(CodAmountDistributionType);
            _model.IsEnabledForReturn = IsEnabledForReturnService;
            _model.Width = Width;
            _model.Length = Length;
            _model.Height = Height;
            _model.AutoCalcWeight = AutoCalcWeight;
            _model.MinWeight = MinWeight;
            _model.Weight = Weight;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).DangerousGoods = DangerousGoods;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).CompactParcel = CompactParcel;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).IsExpress = IsExpress;
            _model.NoNeighbourhoodDelivery = NoNeighbourhoodDelivery;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).EveningDelivery = EveningDelivery;
            _model.UseSmsNotification = UseSmsNotification;
            _model.UseEMailNotification = UseEMailNotification;
            _model.EnclosedReturnEnabled = UseEnclosedReturn;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).IsDigitalSalesCustomer = IsDigitalSalesCustomer;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).BeilegeReturnReference1 = BeilegeReturnReference1;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).BeilegeReturnReference2 = BeilegeReturnReference2;
            ((prireTec.classes.Models.Shipping.Configuration.Interfaces.IHermesHsiProperties) _model).HermesHsiSizeType = HermesHsiSizeTypesMapper.ToDb(HermesHsiSizeType);

            // Unlike the test-system check made when loading, this branch reads
            // ShipperAccount.Model whenever return service is enabled, so an account must be
            // selected then; otherwise the stored return account is cleared.
            if (IsEnabledForReturnService)
            {
                _model.ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount.Model;
            }
            else
            {
                _model.ReturnServiceShipperAccount = null;
            }
        }

        /// <summary>
        /// Derives the size class from the longest plus the shortest of the three dimensions; the
        /// middle one is ignored. For example, height 10, width 20 and length 30 give 30 + 10 = 40,
        /// which is above 37 but within 50, so S. Dimensions 60, 40 and 5 give 65, so M. All zero
        /// gives 0, so XS. Each threshold is inclusive, so a sum of exactly 37 is still XS.
        /// </summary>
        private HermesHsiSizeTypes DeterminePackageClass()
        {
            var dimensions = new[] {Height, Width, Length};
            var minDimension = dimensions.Min();
            // This local named length holds the sum of the extremes, not the Length property.
            var length = dimensions.Max() + minDimension;

            if (length <= 37)
            {
                return HermesHsiSizeTypes.XS;
            }

            if (length <= 50)
            {
                return HermesHsiSizeTypes.S;
            }

            if (length <= 80)
            {
                return HermesHsiSizeTypes.M;
            }

            if (length <= 120)
            {
                return HermesHsiSizeTypes.L;
            }

            if (length <= 150)
            {
                return HermesHsiSizeTypes.XL;
            }

            // A sum above 150 does not throw or flag oversize; it stays at the largest class XL.
            return HermesHsiSizeTypes.XL;
        }
    }
}
