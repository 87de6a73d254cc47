/*
 * Groups the return settings of a DHL configuration. These are an enclosed-return view model with
 * its own EKP selection tied to a shipper account, plus two Rosy return view models. Property
 * changes from the Beilege return child are re-published so that bindings on this object update.
 * WriteBackValues writes all three children to the model in a fixed order, and GetErrorTexts
 * reports a missing return EKP as a validation error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4
{
    public class RetourenViewModel : ValidatableViewModelBase
    {
        private bool _showNationalBeilegeRetoure;

        public RetourenViewModel(ICylatroShippingConfigurationModel model, IDhlEkpRepository ekpRepository, int kShipperAccount,
            Action<int> openEkpManagementCommand, BindingList<SlimShipperAccountViewModel> possibleShipperAccounts)
        {
            EnclosedReturnViewModel = new EnclosedReturnViewModel(model, ekpRepository, kShipperAccount, openEkpManagementCommand);

            RosyReturnViewModel = new RosyReturnViewModel(model, possibleShipperAccounts);
            RosyBeilegeRetourenViewModel = new RosyBeilegeRetourenViewModel(model);

            // Forwarding the child's notifications keeps IsEnabledForBeilegeReturnService, which
            // only wraps the child's value, current for bindings when the child changes it.
            RosyBeilegeRetourenViewModel.PropertyChanged += RosyBeilegeRetourenViewModelOnPropertyChanged;
        }

        private void RosyBeilegeRetourenViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is passed through unchanged, so it matches the wrapper property of
            // the same name on this object.
            RaisePropertyChanged(e.PropertyName);
        }

        public RosyReturnViewModel RosyReturnViewModel { get; set; }
        public RosyBeilegeRetourenViewModel RosyBeilegeRetourenViewModel { get; set; }

        public EnclosedReturnViewModel EnclosedReturnViewModel { get; set; }

        public bool IsEnabledForBeilegeReturnService
        {
            get => RosyBeilegeRetourenViewModel.IsEnabledForBeilegeReturnService;
            set
            {
                RosyBeilegeRetourenViewModel.IsEnabledForBeilegeReturnService = value;
                RaisePropertyChanged(nameof(IsEnabledForBeilegeReturnService));
            }
        }

        /// <summary>
        /// Backed by its own field; nothing here links it to the ProductViewModel flag of the same
        /// name, so the owner has to set it.
        /// </summary>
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
        /// The enclosed return is written first, and the check then reads IsEnabledForReturn from
        /// the model as it stands after that write. The Rosy return writes back only when that flag
        /// is set, while the Beilege return always writes.
        /// </summary>
        public void WriteBackValues(ICylatroShippingConfigurationModel model)
        {
            this.EnclosedReturnViewModel.WriteBackValues(model);

            if (model.IsEnabledForReturn)
            {
                this.RosyReturnViewModel.WriteBackValues();
            }
            this.RosyBeilegeRetourenViewModel.WriteBackValues();
        }

        public List<string> GetErrorTexts()
        {
            var errors = new List<string>();

            // A disabled enclosed return needs no EKP; only an enabled one with none chosen adds
            // the error.
            if (this.EnclosedReturnViewModel.Enabled && this.EnclosedReturnViewModel.ReturnEkp == null)
            {
                errors.Add(CYLATROShippingResources
                    .ShippingConfiguration_DhlGkvApi4_ProductViewModel_EnclosedReturn_NoEkpSelected_Error_Text);
            }

            return errors;
        }

        public void LoadEkp()
        {
            this.EnclosedReturnViewModel.LoadEkp();
        }

        /// <summary>
        /// Only the enclosed return receives the shipper account here; the Rosy children are not
        /// told about the change.
        /// </summary>
        public void SetShipperAccount(int kShipperAccount)
        {
            this.EnclosedReturnViewModel.kShipperAccount = kShipperAccount;
        }
    }
}
