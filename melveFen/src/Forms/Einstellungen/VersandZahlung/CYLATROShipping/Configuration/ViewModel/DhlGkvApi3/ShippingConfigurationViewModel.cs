/*
 * Builds the editable settings for one DHL GKV API 3 shipper account from a configuration model
 * and copies edits back into it. The constructor reads flat flags from the model and creates the
 * product, return and weight/size sub view models, which share one shipper account id. Changes to
 * ShowNationalBeilegeRetoure on the product view model are forwarded to the return view model.
 * Shipper account changes and closing the shipper management are passed down to both EKP-using sub
 * view models, and WriteBackValues runs the base write-back before its own fields and sub view
 * models.
 */
using System;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Model;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration;
using CYLATRO.Wawi.Customers.Types;
using CYLATRO.Wawi.Taxes.Types;
using System.ComponentModel.DataAnnotations;
using Unit = CYLATRO.Wawi.Delivery.Types.Unit;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3
{
    /// <summary>
    /// View model for the shipper account configuration for dhl gkvapi3 api
    /// </summary>
    public class ShippingConfigurationViewModel: ShippingConfigurationViewModelBase
    {
        public ProductViewModel ProductViewModel { get; set; }

        public RetourenViewModel RetourenViewModel { get; set; }
        
        public WeightAndSizeViewModel WeightAndSizeViewModel { get; set; }

        /// <inheritdoc/> 
        public override string Title { get; }

        /// <inheritdoc/> 
        public override string HotLinkUrl { get; }

        public bool AddressValidation { get; set; }

        public bool DoNotSendShipperData { get; set; }

        public bool ShipmentNotification { get; set; }

        /// <summary>
        /// Creates a new view model to configure a dhl gkvapi3 shipper account
        /// </summary>
        /// <param name="model">Shipper Account to configure</param>
        /// <param name="versandartName">Name of the versandart this shipper account references</param>
        /// <param name="possibleShipperAccounts"></param>
        /// <param name="ekpRepository">A repository to get an ekp from</param>
        /// <param name="openEkpManagementCommand">A command to open the ekp management</param>
        public ShippingConfigurationViewModel(ICylatroShippingConfigurationModel model, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, string versandartName, IDhlEkpRepository ekpRepository, Action<int> openEkpManagementCommand):
            base(model, possibleShipperAccounts, versandartName)
        {
            DoNotSendShipperData = model.DoNotSendShipperData;
            AddressValidation = model.AdressValidation;
            ShipmentNotification = false;
            WeightAndSizeViewModel = new WeightAndSizeViewModel(model);
            // When the model has no shipper account, -1 is passed on as the account id to both sub
            // view models.
            var kShipperAccount = _model.ShipperAccount?.Id ?? -1;
            ProductViewModel = new ProductViewModel(model, ekpRepository, kShipperAccount, openEkpManagementCommand);
            // The initial visibility is copied here because the handler subscribed below only
            // reacts to later changes.
            RetourenViewModel = new RetourenViewModel(model, ekpRepository, kShipperAccount, openEkpManagementCommand, possibleShipperAccounts)
            {
                ShowNationalBeilegeRetoure = ProductViewModel.ShowNationalBeilegeRetoure
            };
            // Subscribed only after RetourenViewModel exists, since the handler writes into it.
            ProductViewModel.PropertyChanged += ProductViewModelOnPropertyChanged;
            ShipperAccountChanged += OnShipperAccountChanged;
        }

        /// <summary>
        /// Ignores every property except ShowNationalBeilegeRetoure and any sender that is not a
        /// ProductViewModel. When the part becomes visible, the Beilege return values are cleaned
        /// up; when it is hidden, IsEnabledForReturnService is switched off.
        /// </summary>
        internal void ProductViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!e.PropertyName.Equals(nameof(ProductViewModel.ShowNationalBeilegeRetoure)))
            {
                return;
            }

            if (sender is not ProductViewModel viewModel)
            {
                return;
            }

            RetourenViewModel.ShowNationalBeilegeRetoure = viewModel.ShowNationalBeilegeRetoure;
            if (viewModel.ShowNationalBeilegeRetoure)
            {
                RetourenViewModel.RosyBeilegeRetourenViewModel.CleanUpValues();
            }
            else
            {
                IsEnabledForReturnService = false;
            }
        }

        /// <inheritdoc />
        public override void WriteBackValues()
        {
            // RetourenViewModel is written last and reads model.IsEnabledForReturn, so it sees
            // whatever the base and earlier writes left in the model.
            base.WriteBackValues();
            _model.AdressValidation = AddressValidation;
            _model.DoNotSendShipperData = DoNotSendShipperData;
            WeightAndSizeViewModel.WriteBackValues(_model);
            ProductViewModel.WriteBackValues(this._model);
            RetourenViewModel.WriteBackValues(_model);
        }

        private void OnShipperAccountChanged(object sender, int kShipperAccount)
        {
            // Both sub view models get the new id so that later EKP loads use the selected
            // account.
            ProductViewModel.kShipperAccount = kShipperAccount;
            RetourenViewModel.SetShipperAccount(kShipperAccount);
        }

        internal override void OnClosedShipperManagementVm(object sender, EventArgs e)
        {
            // Reloads the EKP lists after the shipper management closes.
            ProductViewModel.LoadEkp();
            RetourenViewModel.LoadEkp();
        }
    }
}
