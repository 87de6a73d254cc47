/*
 * Holds the settings shared by all shipping configurations as an editable copy of a configuration
 * model. The constructor copies model values into properties and builds a
 * SelectShipperAccountViewModel over the candidate accounts, preselecting the model's shipper
 * account. WriteBackValues copies the edited values back onto that same model. A change of the
 * selected account in the selector is forwarded as ShipperAccountChanged with the account id, and
 * derived classes supply Title and HotLinkUrl and may extend WriteBackValues and
 * OnClosedShipperManagementVm.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.Collections;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using prireTec.classes.Interfaces;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared
{
    public abstract class ShippingConfigurationViewModelBase : ValidatableViewModelBase
    {
        /// <summary>
        /// Handlers receive the sender and the id of the newly selected shipper account.
        /// </summary>
        public delegate void ShipperAccountChangedEventDelegate(object sender, int kShipperAccount);
        public event ShipperAccountChangedEventDelegate ShipperAccountChanged;

        public IShippingServiceProviderModel ShippingServiceProviderType { get; set; }
        public IList<ICylatroVersandschnittstellenkonfiguration> DbConfigurations { get; private set; }

        [NotNullOrEmptyValidation]
        [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationViewModelBase_Reference_Text))]
        public string Reference { get; set; }
        public string Reference2 { get; set; }
        public string CostCenter { get; set; }
        public bool ShrinkAddressValues { get; set; }
        public bool PrintErrorLabel { get; set; }
        public bool UseTracking { get; set; }
        public bool ShrinkTaricCode { get; set; }
        public bool DropShipping { get; set; }
        public SelectShipperAccountViewModel BaseShippingAccount { get; }
        /// <summary>
        /// The same list instance is handed to BaseShippingAccount, so adding or removing accounts
        /// here refilters that selector.
        /// </summary>
        public BindingList<SlimShipperAccountViewModel> PossibleShipperAccounts { get; }

        public abstract string Title { get; }
        public abstract string HotLinkUrl { get; }
        /// <summary>
        /// The model read in the constructor and written in WriteBackValues; derived classes use it
        /// directly for their own fields.
        /// </summary>
        protected ICylatroShippingConfigurationModel _model;
        private bool _doNotSendCustomerData;
        private bool _isEnabledForReturnService;

        protected ShippingConfigurationViewModelBase(ICylatroShippingConfigurationModel model,
            BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,string versandartName)
        {
            _model = model;
            PossibleShipperAccounts = possibleShipperAccounts;
            ShrinkAddressValues = model.ShrinkAddressValues;
            Reference = model.Reference;
            Reference2 = model.Reference2;
            // CostCenter is backed by the model's DhlGkvApi4CostCenter in both directions.
            CostCenter = model.DhlGkvApi4CostCenter;
            ShippingServiceProviderType = model.ShippingServiceProviderType;
            VersandartName = versandartName;
            PrintErrorLabel = model.PrintErrorLabel;
            // Uses the short selector constructor, so only the default AccountTypes value passes
            // its filter; model.ShipperAccount is matched by Id against that filtered list, and a
            // null model account leaves nothing selected.
            BaseShippingAccount = new SelectShipperAccountViewModel(possibleShipperAccounts, model.ShipperAccount);
            DoNotSendCustomerData = model.DoNotSendCustomerData;
            DropShipping = model.DropShipping;
            IsEnabledForReturnService = model.IsEnabledForReturn;
            // Subscribed after the selector is built, so the selection made during construction
            // raises no ShipperAccountChanged.
            BaseShippingAccount.PropertyChanged += OnBaseShipperAccountChanged;
        }

        /// <summary>
        /// Raises no change notification of its own; it depends only on VersandartName, which is
        /// set once in the constructor.
        /// </summary>
        public string HeaderTitle => string.Format(CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationViewModelBase_HeaderTitle_TemplateText, VersandartName);

        public bool DoNotSendCustomerData
        {
            get => _doNotSendCustomerData;
            set
            {
                // Skips the notification when the value is unchanged, unlike
                // IsEnabledForReturnService below, which notifies on every set.
                if (value == _doNotSendCustomerData)
                {
                    return;
                }

                _doNotSendCustomerData = value;
                RaisePropertyChanged(nameof(DoNotSendCustomerData));
            }
        }

        public bool IsEnabledForReturnService
        {
            get => _isEnabledForReturnService;
            set
            {
                _isEnabledForReturnService = value;
                RaisePropertyChanged(nameof(IsEnabledForReturnService));
            }
        }

        protected string VersandartName { get; private set; }

        /// <summary>
        /// Derived view models override this to write their own fields; an override must call the
        /// base method or these shared values are not written back.
        /// </summary>
        public virtual void WriteBackValues()
        {
            _model.ShrinkAddressValues = ShrinkAddressValues;
            _model.Reference = Reference;
            _model.Reference2 = Reference2;
            _model.DhlGkvApi4CostCenter = CostCenter;
            _model.ShippingServiceProviderType = ShippingServiceProviderType;
            _model.DoNotSendCustomerData = DoNotSendCustomerData;
            _model.DropShipping = DropShipping;
            _model.PrintErrorLabel = PrintErrorLabel;
            _model.IsEnabledForReturn = IsEnabledForReturnService;
            // A null selection leaves the model's previous ShipperAccount in place instead of
            // clearing it.
            if (BaseShippingAccount.ShipperAccount is not null)
                _model.ShipperAccount = BaseShippingAccount.ShipperAccount.Model;
        }

        private void OnBaseShipperAccountChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards only changes of ShipperAccount with a non-null account, so clearing the
            // selection, for example after a refilter removes it, raises no event, and Testsystem
            // notifications are ignored.
            if (e.PropertyName.Equals(nameof(BaseShippingAccount.ShipperAccount)) && BaseShippingAccount is not null && BaseShippingAccount.ShipperAccount is not null)
                OnShipperAccountChanged(BaseShippingAccount.ShipperAccount.Id);
        }

        /// <summary>
        /// Empty hook for derived classes; being internal virtual, it can only be overridden within
        /// the same assembly.
        /// </summary>
        internal virtual void OnClosedShipperManagementVm(object sender, EventArgs e)
        {

        }

        /// <summary>Represents the method called when the shipper account has been changed.</summary>
        /// <param name="kShipperAccount">the new value</param>
        private void OnShipperAccountChanged(int kShipperAccount)
        {
            // Sends the current selection's Id rather than the parameter; the only caller passes
            // that same Id, so the two agree.
            ShipperAccountChanged?.Invoke(this, BaseShippingAccount.ShipperAccount.Id);
        }
    }
}
