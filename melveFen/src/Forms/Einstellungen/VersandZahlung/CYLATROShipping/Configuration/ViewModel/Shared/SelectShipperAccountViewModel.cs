/*
 * Keeps a shipper account selection in step with a bindable list of candidate accounts narrowed to
 * allowed account types. The constructor subscribes to ListChanged on the candidate list and
 * builds the filtered list. Each later change to that list, or replacing it through
 * PossibleShipperAccounts, refills the same filtered list instance and re-selects the account
 * whose id was last chosen. ShipperAccount stores the selection, remembers its id and raises
 * notifications for itself and Testsystem, and ValidateShipperAccount returns an error text when
 * nothing is selected.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using prireTec.Collections;
using prireTec.classes.Models.Shipping.Account;
using CYLATRO.Framework.Core.Tools.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared
{
    public class SelectShipperAccountViewModel : ValidatableViewModelBase
    {
        private SlimShipperAccountViewModel _shipperAccount;
        private BindingList<SlimShipperAccountViewModel> _possibleShipperAccounts;
        private BindingList<SlimShipperAccountViewModel> _filteredShipperAccounts;

        /// <summary>
        /// Account types that pass the filter; the short constructor passes new AccountTypes[1], a
        /// one-element array holding default(AccountTypes), so there only accounts of that default
        /// type pass.
        /// </summary>
        private readonly IEnumerable<AccountTypes> _validShipperAccountTypes;

        #region Constructor

        public SelectShipperAccountViewModel(BindingList<SlimShipperAccountViewModel> possibleShipperAccounts,ICylatroShipperAccountModel selectedShipperAccount)
            : this(possibleShipperAccounts, selectedShipperAccount, new AccountTypes[1])
        {

        }
        /// <summary>
        /// Id used to restore the selection after each refilter; it starts at -1, so until a
        /// non-null account is assigned, refiltering selects nothing unless an account has Id -1.
        /// </summary>
        private int _lastSelectedShipperAccountId = -1;

        public SelectShipperAccountViewModel(BindingList<SlimShipperAccountViewModel> possibleShipperAccounts, ICylatroShipperAccountModel selectedShipperAccount, IEnumerable<AccountTypes> validShipperAccountTypes)
        {
            _validShipperAccountTypes = validShipperAccountTypes;
            _possibleShipperAccounts = possibleShipperAccounts;
            // When selectedShipperAccount is not null, possibleShipperAccounts must be non-null as
            // well, because the lookup below reads the filtered list, which is only built inside
            // this block.
            if (_possibleShipperAccounts is not null)
            {
                _possibleShipperAccounts.ListChanged += _possibleShipperAccounts_ListChanged;
                // FilterShipperAccounts itself assigns ShipperAccount from the remembered id,
                // which is still -1 here, so the selection is normally null before the lookup
                // below runs.
                _filteredShipperAccounts = FilterShipperAccounts();
            }
            // Looks up by Id in the filtered list, so an account whose type is not allowed ends up
            // as a null selection; a match also sets the remembered id through the ShipperAccount
            // setter.
            if (selectedShipperAccount is not null)
                ShipperAccount = _filteredShipperAccounts.FirstOrDefault(a => a.Id == selectedShipperAccount.Id);
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Every ListChanged event on the candidate list, whether add, remove, reset or item
        /// change, rebuilds the filter and tells bindings that FilteredShipperAccounts changed.
        /// </summary>
        private void _possibleShipperAccounts_ListChanged(object sender, ListChangedEventArgs e)
        {
            _filteredShipperAccounts = FilterShipperAccounts();
            RaisePropertyChanged(nameof(FilteredShipperAccounts));
        }
        #endregion

        #region Private

        /// <summary>
        /// Gibt eine gefilterte Liste zurück, welche auf die notwendigen Versandaccounts reduziert wird.
        /// </summary>
        /// <returns>Liste der notwendigen Versandkonten</returns>
        private BindingList<SlimShipperAccountViewModel> FilterShipperAccounts()
        {
            // Reuses the existing filtered instance so anything bound to FilteredShipperAccounts
            // keeps the same list object; only the first call creates a new BindingCollection.
            var list = _filteredShipperAccounts ?? new BindingCollection<SlimShipperAccountViewModel>();
            list.Clear();
            list.AddRange(_possibleShipperAccounts.Where(a => _validShipperAccountTypes.Contains(a.ShipperAccountType)));
            // Restores the previous choice by id after the refill; example: with remembered id 7,
            // removing account 7 sets the selection to null but keeps 7, so re-adding account 7
            // selects it again.
            ShipperAccount = list.FirstOrDefault(a => a.Id == _lastSelectedShipperAccountId);
            return list;
        }

        #endregion

        #region Properties

        public BindingList<SlimShipperAccountViewModel> FilteredShipperAccounts => _filteredShipperAccounts;
        public BindingList<SlimShipperAccountViewModel> PossibleShipperAccounts
        {
            get => _possibleShipperAccounts;
            set
            {
                // Returning for the same instance also keeps the handler from being subscribed
                // twice to one list.
                if (_possibleShipperAccounts == value)
                    return;

                if (_possibleShipperAccounts is not null)
                    _possibleShipperAccounts.ListChanged -= _possibleShipperAccounts_ListChanged;
                _possibleShipperAccounts = value;
                // The new list must not be null, since the subscription here and the filter below
                // both dereference it.
                _possibleShipperAccounts.ListChanged += _possibleShipperAccounts_ListChanged;
                // Assumes the new list is not null, because filtering enumerates it; the
                // ListChanged handler moves from the old list to the new one.
                _filteredShipperAccounts = FilterShipperAccounts();
                RaisePropertyChanged(nameof(PossibleShipperAccounts));
                RaisePropertyChanged(nameof(FilteredShipperAccounts));
            }
        }

        /// <summary>
        /// True only when an account is selected and that account is a test account.
        /// </summary>
        public bool Testsystem => ShipperAccount is not null && ShipperAccount.Testaccount;

        public SlimShipperAccountViewModel ShipperAccount
        {
            get => _shipperAccount;
            set
            {
                // Assigning null leaves the remembered id untouched, which is what lets
                // FilterShipperAccounts bring a removed account back once it reappears.
                if (value is not null)
                    _lastSelectedShipperAccountId = value.Id;
                _shipperAccount = value;
                // Notifies on every assignment, even when the same account is set again.
                RaisePropertyChanged(nameof(ShipperAccount));
                RaisePropertyChanged(nameof(Testsystem));
            }
        }

        public string ValidateShipperAccount()
        {
            // Testsystem is false whenever ShipperAccount is null, so this returns the error text
            // exactly when no account is selected and an empty string otherwise.
            if (!Testsystem && ShipperAccount is null)
            {
                return CYLATROShippingResources.ShippingConfiguration_SelectShipperAccountViewModel_ValidateShipperAccount_NoShipperAccountSelected_Error_Text;
            }
            return string.Empty;
        }

        #endregion

    }
}
