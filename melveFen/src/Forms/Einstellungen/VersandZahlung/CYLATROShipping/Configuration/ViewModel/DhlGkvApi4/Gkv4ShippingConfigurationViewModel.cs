/*
 * Builds the settings screen for this shipping configuration out of child view models for weight
 * and size, product and returns, on top of the shared base class. The constructor reads this
 * class's own flags from the model, creates the children, and subscribes to the product's
 * PropertyChanged and the base's ShipperAccountChanged event. A change of the product's
 * ShowNationalBeilegeRetoure flag is mirrored into the returns child, and a shipper account change
 * is passed to both product and returns. OnClosedShipperManagementVm reloads the Ekp data of both
 * children. WriteBackValues stores the base values first, then this class's flags, then each child
 * in turn.
 */
using System;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4
{
    public class Gkv4ShippingConfigurationViewModel : ShippingConfigurationViewModelBase
    {
        public Gkv4ShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName, IDhlEkpRepository ekpRepository, Action<int> openEkpManagementCommand)
            : base(model, possibleShipperAccounts, versandartName)
        {

            DoNotSendShipperData = model.DoNotSendShipperData;

            AddressValidation = model.DhlGkvApi4AddressValidation;
            // Always starts as false; it is not read from the model.
            ShipmentNotification = false;
            WeightAndSizeViewModel = new WeightAndSizeViewModel(model);

            // The shipper account id comes from the base class's _model, and -1 is passed when it
            // has no shipper account.
            ProductViewModel = new ProductViewModel(model, ekpRepository,
                _model.ShipperAccount?.Id ?? -1, openEkpManagementCommand);

            // Created after ProductViewModel because its initializer copies the product's current
            // ShowNationalBeilegeRetoure value, which keeps both in step before the change handler
            // is attached.
            RetourenViewModel = new RetourenViewModel(model, ekpRepository,
                                                      this._model.ShipperAccount?.Id ?? -1, openEkpManagementCommand,
                                                      possibleShipperAccounts)
            {
                ShowNationalBeilegeRetoure = ProductViewModel.ShowNationalBeilegeRetoure
            };
            ProductViewModel.PropertyChanged += ProductViewModelOnPropertyChanged;
            ShipperAccountChanged += OnShipperAccountChanged;
        }

        /// <summary>
        /// Reacts only to the ShowNationalBeilegeRetoure property of a ProductViewModel sender.
        /// When the flag is true, the returns child shows it and its RosyBeilegeRetourenViewModel
        /// values are cleaned up; when it is false, IsEnabledForReturnService is set to false.
        /// </summary>
        internal void ProductViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(!e.PropertyName.Equals("ShowNationalBeilegeRetoure"))
                return;

            if (!(sender is ProductViewModel vm))
                return;

           RetourenViewModel.ShowNationalBeilegeRetoure = vm.ShowNationalBeilegeRetoure;
           if (vm.ShowNationalBeilegeRetoure)
           {
               RetourenViewModel.RosyBeilegeRetourenViewModel.CleanUpValues();
           }
           else
               IsEnabledForReturnService = false;
        }

        /// <summary>
        /// Base values are written first, then the two flags, then the weight, product and returns
        /// children, all into the same _model.
        /// </summary>
        public override void WriteBackValues()
        {
            base.WriteBackValues();

            _model.DhlGkvApi4AddressValidation = AddressValidation;
            _model.DoNotSendShipperData = DoNotSendShipperData;

            WeightAndSizeViewModel.WriteBackValues(_model);

            ProductViewModel.WriteBackValues(_model);

            RetourenViewModel.WriteBackValues(_model);
        }

        /// <summary>
        /// Product receives the new account through its kShipperAccount property, and returns
        /// through SetShipperAccount.
        /// </summary>
        private void OnShipperAccountChanged(object sender, int kShipperAccount)
        {
            ProductViewModel.kShipperAccount = kShipperAccount;
            RetourenViewModel.SetShipperAccount(kShipperAccount);
        }

        internal override void OnClosedShipperManagementVm(object sender, EventArgs e)
        {
            ProductViewModel.LoadEkp();
            RetourenViewModel.LoadEkp();
        }
        public ProductViewModel ProductViewModel { get; set; }

        public RetourenViewModel RetourenViewModel { get; set; }

        public WeightAndSizeViewModel WeightAndSizeViewModel { get; set; }

        public override string Title { get; }
        public override string HotLinkUrl { get; }

        public bool AddressValidation { get; set; }

        public bool DoNotSendShipperData { get; set; }
        public bool ShipmentNotification { get; set; }
    }
}
