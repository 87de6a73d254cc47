/*
 * Exposes a shipping configuration model as editable view-model properties for one carrier's
 * settings form. The constructor copies every value out of the model, and the UI edits only these
 * properties. Nothing reaches the model until WriteBackValues runs: it calls the base write-back,
 * copies the plain settings, then writes three flag-controlled groups (shop delivery, deposit
 * service, ident PIN). Each group keeps its detail values only while its flag is on and otherwise
 * blanks them. Only the flag properties raise change notifications; the plain auto-properties do
 * not.
 */
using JetBrains.Annotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.Enum;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel
{
    public class GlsShippingConfigurationViewModel : ShippingConfigurationViewModelBase, IWeightViewModel
    {
        /// <summary>
        /// Backing field for AutoCalcWeight; FixWeight has no field of its own and is always its
        /// inverse.
        /// </summary>
        private bool _autoCalcWeight;

        private bool _autoSelectShop;
        private bool _useIdentPin;
        private bool _useShopDelivery;
        private bool _isEnabledForReturn;
        private bool _useDepositService;

        /// <summary>
        /// Every value is read from the model, including ShopId, deposit and PIN details whose
        /// controlling flag may be off. Flags are assigned through their setters, but the fields
        /// start false, so a false model value returns early and raises nothing.
        /// </summary>
        public GlsShippingConfigurationViewModel([NotNull] ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName) : base(model, possibleShipperAccounts, versandartName)
        {
            AutoCalcWeight = model.AutoCalcWeight;
            Weight = model.Weight;
            MinWeight = model.MinWeight;
            LabelSize = model.GlsLabelSize;
            Comment = model.Comment;
            GroupByReceiver = model.GroupByReceiver;
            UseShopDelivery = model.UseShopDelivery;
            AutoSelectShop = model.AutoSelectShop;
            ThinkGreen = model.ThinkGreen;
            FlexDelivery = model.FlexDelivery;
            Guaranteed24Delivery = model.Guaranteed24Delivery;
            ShopId = model.ShopId;
            UsePlaceOfDeposit = model.UsePlaceOfDeposit;
            DepositDescription = model.DepositDescription;
            DepositContact = model.DepositContact;
            DepositPhone = model.DepositPhone;
            UseIdentPin = model.UseIdentPin;
            IdentDateOfBirth = model.IdentDateOfBirth;
            IdentPin = model.IdentPin;
            CodReference = model.CodReference;
            CodAmountDistributionType = model.CodAmountDistributionType;
            Incoterms = model.GlsIncoterms;
            PackageReference = model.PackageReference;
            PickAndReturn = model.PickAndReturn;
            ShopReturn = model.ShopReturn;
            AddonLiability = model.AddonLiability;
            IsEnabledForReturn = model.IsEnabledForReturn;
        }

        public override string Title => "GLS-Versand";
        public override string HotLinkUrl => "https://wiki.cylatro-software.com/cylatro-wawi/versand/gls";
        public GlsLabelSizes LabelSize { get; set; }
        public string Comment { get; set; }
        public bool GroupByReceiver { get; set; }
        public string PackageReference { get; set; }
        public bool AddonLiability { get; set; }
        public bool PickAndReturn { get; set; }
        public bool ShopReturn { get; set; }

        /// <summary>
        /// Controls whether AutoSelectShop and ShopId are written back, or cleared, in
        /// SetShopDeliveryValues.
        /// </summary>
        public bool UseShopDelivery
        {
            get => _useShopDelivery;
            set
            {
                // Assigning the current value returns without a notification, so bound controls
                // are only told about real changes.
                if (value == _useShopDelivery) return; 

                _useShopDelivery = value;
                RaisePropertyChanged(nameof(UseShopDelivery));
            }
        }

        public bool IsEnabledForReturn
        {
            get => _isEnabledForReturn;
            set
            {
                if (value == _isEnabledForReturn) return;

                _isEnabledForReturn = value;
                RaisePropertyChanged(nameof(IsEnabledForReturn));
            }
        }
        
        public bool AutoSelectShop
        {
            get => _autoSelectShop;
            set
            {
                if (value == _autoSelectShop) return;

                _autoSelectShop = value;
                RaisePropertyChanged(nameof(AutoSelectShop));
            }
        }

        /// <summary>
        /// DisplayName supplies the label for this validated field. ShopId is only stored when shop
        /// delivery is on and automatic shop selection is off.
        /// </summary>
        [NotNullOrEmptyValidation]
        [DisplayName("Shop-ID")]
        public string ShopId { get; set; }

        /// <summary>
        /// Backed by _useDepositService; this flag decides whether the three Deposit* strings below
        /// are kept or cleared on write-back.
        /// </summary>
        public bool UsePlaceOfDeposit
        {
            get => _useDepositService;
            set
            {
                if (value == _useDepositService) return;

                _useDepositService = value;
                RaisePropertyChanged(nameof(UsePlaceOfDeposit));
            }
        }


        [NotNullOrEmptyValidation]
        [DisplayName("DepositService: Beschreibung")]
        public string DepositDescription { get; set; }

        [DisplayName("DepositService: Ansprechpartner")]
        [NotNullOrEmptyValidation]
        public string DepositContact { get; set; }

        [DisplayName("DepositService: Telefonnummer")]
        [NotNullOrEmptyValidation]
        public string DepositPhone { get; set; }

        public bool ThinkGreen { get; set; }
        public bool Guaranteed24Delivery { get; set; }
        public bool FlexDelivery { get; set; }

        public bool UseIdentPin
        {
            get => _useIdentPin;
            set
            {
                if (value == _useIdentPin) return;

                _useIdentPin = value;
                RaisePropertyChanged(nameof(UseIdentPin));
            }
        }

        /// <summary>
        /// Stored together with IdentDateOfBirth only while UseIdentPin is true; otherwise both are
        /// written back as empty strings.
        /// </summary>
        [DisplayName("IdentPINService: PIN")]
        [NotNullOrEmptyValidation]
        public string IdentPin { get; set; }

        public string IdentDateOfBirth { get; set; }

        public string CodReference { get; set; }
        public CodAmountDistributionType CodAmountDistributionType { get; set; }

        public GlsIncoterms Incoterms { get; set; }

        /// <summary>
        /// Both AutoCalcWeight and FixWeight are announced, because FixWeight is computed from this
        /// value and has no setter path of its own.
        /// </summary>
        public bool AutoCalcWeight
        {
            get => _autoCalcWeight;
            set
            {
                if (value.Equals(_autoCalcWeight))
                {
                    return;
                }

                _autoCalcWeight = value;
                RaisePropertyChanged(nameof(AutoCalcWeight));
                RaisePropertyChanged(() => FixWeight);
            }
        }

        /// <summary>
        /// Inverse view of AutoCalcWeight. Its setter writes through AutoCalcWeight, whose setter
        /// already announces both properties; both are then raised once more here.
        /// </summary>
        public bool FixWeight
        {
            get => !AutoCalcWeight;
            set
            {
                // Returns when the requested value already equals the current FixWeight. Example:
                // with AutoCalcWeight true, setting FixWeight to true passes this check and sets
                // AutoCalcWeight to false.
                if (!AutoCalcWeight == value)
                {
                    return;
                }

                AutoCalcWeight = !value;
                RaisePropertyChanged(nameof(FixWeight));
                RaisePropertyChanged(() => AutoCalcWeight);
            }
        }

        /// <summary>
        /// Weight and MinWeight are written back whatever AutoCalcWeight holds.
        /// </summary>
        public decimal Weight { get; set; }
        public decimal MinWeight { get; set; }

        /// <summary>
        /// The base write-back runs first, then the plain settings are copied. The three helpers
        /// run last; each touches separate model members, so their order among themselves does not
        /// matter.
        /// </summary>
        public override void WriteBackValues()
        {
            base.WriteBackValues();

            _model.GlsLabelSize = LabelSize;
            _model.Comment = Comment;
            _model.GroupByReceiver = GroupByReceiver;
            _model.PackageReference = PackageReference;
            _model.ThinkGreen = ThinkGreen;
            _model.FlexDelivery = FlexDelivery;
            _model.Guaranteed24Delivery = Guaranteed24Delivery;
            _model.CodReference = CodReference;
            _model.CodAmountDistributionType = CodAmountDistributionType;
            _model.GlsIncoterms = Incoterms;
            _model.AutoCalcWeight = AutoCalcWeight;
            _model.Weight = Weight;
            _model.MinWeight = MinWeight;
            _model.AddonLiability = AddonLiability;
            _model.IsEnabledForReturn = IsEnabledForReturn;
            _model.ShopReturn = ShopReturn;
            _model.PickAndReturn = PickAndReturn;

            SetShopDeliveryValues();
            SetDepositServiceValues();
            SetIdentPinValues();
        }

        /// <summary>
        /// Three outcomes. With shop delivery off, AutoSelectShop becomes false and ShopId becomes
        /// empty. With it on and auto-select on, ShopId is not assigned, so the model keeps its
        /// previous ShopId. With it on and auto-select off, the edited ShopId is stored.
        /// </summary>
        private void SetShopDeliveryValues()
        {
            _model.UseShopDelivery = UseShopDelivery;
            if (UseShopDelivery)
            {
                _model.AutoSelectShop = AutoSelectShop;
                if (!AutoSelectShop)
                {
                    _model.ShopId = ShopId;
                }
            }
            else
            {
                _model.AutoSelectShop = false;
                _model.ShopId = string.Empty;
            }
        }

        /// <summary>
        /// When UseIdentPin is true, the PIN and date of birth are copied as entered. When it is
        /// false, both become empty strings, so no stale PIN data stays in the model.
        /// </summary>
        private void SetIdentPinValues()
        {
            _model.UseIdentPin = UseIdentPin;
            if (UseIdentPin)
            {
                _model.IdentPin = IdentPin;
                _model.IdentDateOfBirth = IdentDateOfBirth;
            }
            else
            {
                _model.IdentPin = string.Empty;
                _model.IdentDateOfBirth = string.Empty;
            }
        }

        /// <summary>
        /// Reads the UsePlaceOfDeposit flag, whose backing field is _useDepositService. When it is
        /// true, the description, contact and phone are copied. When it is false, all three are set
        /// to empty strings.
        /// </summary>
        private void SetDepositServiceValues()
        {
            _model.UsePlaceOfDeposit = UsePlaceOfDeposit;
            if (UsePlaceOfDeposit)
            {
                _model.DepositDescription = DepositDescription;
                _model.DepositContact = DepositContact;
                _model.DepositPhone = DepositPhone;
            }
            else
            {
                _model.DepositDescription = string.Empty;
                _model.DepositContact = string.Empty;
                _model.DepositPhone = string.Empty;
            }
        }
    }
}
