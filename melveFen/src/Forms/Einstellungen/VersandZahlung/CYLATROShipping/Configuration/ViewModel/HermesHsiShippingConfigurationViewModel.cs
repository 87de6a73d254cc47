/*
 * Holds the editable Hermes HSI settings of one shipping configuration. The constructor copies the
 * model's values into fields, the view edits them through the properties, and WriteBackValues
 * copies them back into the base class's _model after the base writes its own part. Changing
 * height, width or length reruns RecalculateSize, which sets the size class through its notifying
 * setter, so the view sees a new class. A separate selector holds the return-service shipper
 * account, and that account is stored only when the return service is on outside the test system.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Interfaces;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.cylatroShipperaccountBase;
    using prireTec.classes.Models.Shipping.Configuration;
    using prireTec.classes.Models.Shipping.Configuration.Interfaces;
    using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
    using prireTec.classes.Models.Shipping.Enum;
    using CYLATRO.Shipping.CylatroShippingWebApi.Enums;
    using JetBrains.Annotations;

    public class HermesHsiShippingConfigurationViewModel
        : ShippingConfigurationViewModelBase,
          IDimensionViewModel,
          IWeightViewModel
    {
        #region properties

        private bool _autoCalcWeight;
        private bool _fixWeight;
        private decimal _height;
        private HermesHsiSizeType _hermesHsiSizeType;
        private decimal _length;
        private CodAmountDistributionType _codAmountDistributionType;
        private bool _bulkfreight;
        private SelectShipperAccountViewModel _returnServiceShipperAccount;
        private decimal _weight;
        private decimal _minWeight;
        private bool _noNeighbourhoodDelivery;
        private bool _isExpress;
        private bool _dangerousGoods;
        private bool _eveningDelivery;
        private bool _useSmsNotification;
        private bool _useEMailNotification;
        private decimal _width;

        #endregion

        #region constructor

        /// <summary>
        /// Loads every setting from the model; the string goes to the base class along with the
        /// model and account list.
        /// </summary>
        public HermesHsiShippingConfigurationViewModel([NotNull] ICylatroShippingConfigurationModel model,
                                                       BindingList<SlimShipperAccountViewModel>
                                                           possibleShipperAccounts, string versandartName)
            : base(model, possibleShipperAccounts, versandartName)
        {
            Bulkfreight = model.Bulkfreight;
            // The model keeps the size class as a number, so it is cast to the enum here and cast
            // back to int in WriteBackValues.
            HermesHsiSizeType = (HermesHsiSizeType)model.HermesHsiSizeType;
            CodAmountDistributionType = model.CodAmountDistributionType;
            IsEnabledForReturnService = model.IsEnabledForReturn;
            // The dimensions go straight into the fields, not through the setters, so loading does
            // not run RecalculateSize and the size class just read from the model is kept as
            // stored.
            _width = model.Width;
            _length = model.Length;
            _height = model.Height;
            AutoCalcWeight = model.AutoCalcWeight;
            // The two weight flags start as opposites, but their setters do not update each other,
            // and only AutoCalcWeight is written back.
            FixWeight = !model.AutoCalcWeight;
            MinWeight = model.MinWeight;
            Weight = model.Weight;
            NoNeighbourhoodDelivery = model.NoNeighbourhoodDelivery;
            IsExpress = model.IsExpress;
            DangerousGoods = model.DangerousGoods;
            EveningDelivery = model.EveningDelivery;
            UseEMailNotification = model.UseEMailNotification;
            UseSmsNotification = model.UseSmsNotification;

            // The selector offers only accounts of type ReturnService from the possible accounts,
            // with the model's stored account as the starting choice.
            ReturnServiceShipperAccount =
                new SelectShipperAccountViewModel(possibleShipperAccounts,
                                                  model.ReturnServiceShipperAccount,
                                                  new[] { AccountType.ReturnService });

            // If the selector ends up holding no account although the model stores one, and it is
            // not in test-system mode, the stored account is wrapped and set directly so it is
            // still shown and written back.
            if (ReturnServiceShipperAccount.ShipperAccount == null
                && model.ReturnServiceShipperAccount != null
                && !ReturnServiceShipperAccount.Testsystem)
            {
                ReturnServiceShipperAccount.ShipperAccount =
                    new SlimShipperAccountViewModel(model.ReturnServiceShipperAccount);
            }
        }

        /// <summary>
        /// Only the base class is set up here, so all fields of this class stay at their defaults
        /// (false, zero, no return-service selector).
        /// </summary>
        public HermesHsiShippingConfigurationViewModel([NotNull] ICylatroShippingConfigurationModel model,
                                                       BindingList<SlimShipperAccountViewModel>
                                                           possibleShipperAccounts)
            : base(model, possibleShipperAccounts)
        {
        }

        #endregion

        #region override

        public override string Title => "Hermes HSI";

        public override string HotLinkUrl => "https://help.example/hermes-hsi";

        #endregion

        #region properties

        public CodAmountDistributionType CodAmountDistributionType
        {
            get => _codAmountDistributionType;
            set => _codAmountDistributionType = value;
        }

        public bool Bulkfreight
        {
            get => _bulkfreight;
            set => _bulkfreight = value;
        }

        /// <summary>
        /// This setter, AutoCalcWeight and FixWeight are the only properties here that raise
        /// PropertyChanged. The others change silently, apart from the dimensions, which may
        /// trigger a change of the size class.
        /// </summary>
        public HermesHsiSizeType HermesHsiSizeType
        {
            get => _hermesHsiSizeType;
            set
            {
                // The equality check means RecalculateSize raises a notification only when the
                // size class really changes, not on every change of a side.
                if (value != _hermesHsiSizeType)
                {
                    _hermesHsiSizeType = value;
                    RaisePropertyChanged(nameof(HermesHsiSizeType));
                }
            }
        }

        /// <summary>
        /// Height, Width and Length recalculate only on a real change. Setting the same value
        /// leaves a size class picked by hand in the view as it is.
        /// </summary>
        public decimal Height
        {
            get => _height;
            set
            {
                if (value != _height)
                {
                    _height = value;
                    RecalculateSize();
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
                    RecalculateSize();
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
                    RecalculateSize();
                }
            }
        }

        public SelectShipperAccountViewModel ReturnServiceShipperAccount
        {
            get => _returnServiceShipperAccount;
            set => _returnServiceShipperAccount = value;
        }

        public decimal Weight
        {
            get => _weight;
            set => _weight = value;
        }

        public decimal MinWeight
        {
            get => _minWeight;
            set => _minWeight = value;
        }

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

        public bool NoNeighbourhoodDelivery
        {
            get => _noNeighbourhoodDelivery;
            set => _noNeighbourhoodDelivery = value;
        }

        public bool IsExpress
        {
            get => _isExpress;
            set => _isExpress = value;
        }

        public bool DangerousGoods
        {
            get => _dangerousGoods;
            set => _dangerousGoods = value;
        }

        public bool EveningDelivery
        {
            get => _eveningDelivery;
            set => _eveningDelivery = value;
        }

        public bool UseSmsNotification
        {
            get => _useSmsNotification;
            set => _useSmsNotification = value;
        }

        public bool UseEMailNotification
        {
            get => _useEMailNotification;
            set => _useEMailNotification = value;
        }

        #endregion

        #region methods

        /// <summary>
        /// The base part is written first, then this class's settings. Nothing is checked before
        /// writing, so the values are stored as they were edited.
        /// </summary>
        public override void WriteBackValues()
        {
            base.WriteBackValues();
            _model.Bulkfreight = Bulkfreight;
            // The size class is written both here and again further down, to two differently named
            // model properties, with the same value.
            _model.HermesSizeType = (int)HermesHsiSizeType;
            _model.CodAmountDistributionType = CodAmountDistributionType;
            _model.IsEnabledForReturn = IsEnabledForReturnService;
            _model.Width = Width;
            _model.Length = Length;
            _model.Height = Height;
            _model.AutoCalcWeight = AutoCalcWeight;
            _model.MinWeight = MinWeight;
            _model.Weight = Weight;

            _model.DangerousGoods = DangerousGoods;
            _model.IsExpress = IsExpress;

            _model.NoNeighbourhoodDelivery = NoNeighbourhoodDelivery;
            _model.EveningDelivery = EveningDelivery;

            _model.UseSmsNotification = UseSmsNotification;
            _model.UseEMailNotification = UseEMailNotification;

            _model.HermesHsiSizeType = (int)HermesHsiSizeType;

            // The account is read from the selector only when the return service is on and the
            // selector is not in test-system mode, so a selected account is expected in that case.
            // In every other case the stored return account is cleared.
            if (IsEnabledForReturnService && !ReturnServiceShipperAccount.Testsystem)
            {
                _model.ReturnServiceShipperAccount = ReturnServiceShipperAccount.ShipperAccount.Model;
            }
            else
            {
                _model.ReturnServiceShipperAccount = null;
            }
        }

        /// <summary>
        /// Derives the size class from the shortest plus the longest side; the middle side is
        /// ignored. For 30 x 20 x 40 the sum is 20 + 40 = 60, which gives M. Bounds are inclusive,
        /// so exactly 37 is still XS. A sum above 120 gives XL. All sides at zero give XS.
        /// </summary>
        private void RecalculateSize()
        {
            // The three sides are collected so that the shortest and longest can be taken
            // regardless of which property holds them.
            var list = new List<decimal>
            {
                Height,
                Width,
                Length
            };

            var min      = list.Min();
            var max      = list.Max();
            var innerSum = max + min;

            // Each branch checks only an upper bound, so the order matters. For 10 x 25 x 35 the
            // sum is 10 + 35 = 45, which fails the first test and passes this one's successor,
            // giving S.
            if (innerSum <= 37.0m)
            {
                // The class is set through the property, so the setter's equality check decides
                // whether the view is notified.
                HermesHsiSizeType = HermesHsiSizeType.XS;
            }
            else if (innerSum <= 50.0m)
            {
                HermesHsiSizeType = HermesHsiSizeType.S;
            }
            else if (innerSum <= 80.0m)
            {
                HermesHsiSizeType = HermesHsiSizeType.M;
            }
            else if (innerSum <= 120.0m)
            {
                HermesHsiSizeType = HermesHsiSizeType.L;
            }
            else
            {
                HermesHsiSizeType = HermesHsiSizeType.XL;
            }
        }

        #endregion
    }
}
