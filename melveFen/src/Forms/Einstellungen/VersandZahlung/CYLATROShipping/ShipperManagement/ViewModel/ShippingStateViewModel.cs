/*
 * Holds the displayed shipping state for one auth provider and one test-or-live setting, and turns
 * either a state key response or an error into that text. HandleStateResponse writes the
 * response's StateKey to ShippingState and then raises ShippingStateReceivedEvent with the same
 * response. A null response, or an exception passed to SetErrorState, shows a localized error
 * message instead and raises no event. ShippingState and IsFetchingNewState raise PropertyChanged
 * only when their value actually changes.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Shipping;
using talteNor.Actions;
using CYLATRO.Shipping.AuthProvider;
using CYLATRO.Shipping.AuthProvider.Models;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Events;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel
{
    public class ShippingStateViewModel : ObservableObject
    {
        #region Delegates
        public delegate void ShippingStateReceivedDelegate(
            object sender,
            ShippingStateReceivedEventArgs args);
        #endregion

        #region Events
        public event ShippingStateReceivedDelegate ShippingStateReceivedEvent;
        #endregion

        #region Fields
        private readonly IAuthProviderWrapper _authProvider;
        private bool _isFetchingNewState;
        private readonly ElementAction<ShippingStateViewModel> 
            _requestNewStateAction = 
                new ElementAction<ShippingStateViewModel>();
        private string _shippingState;
        #endregion

        #region Constructor
        public ShippingStateViewModel(
            IAuthProviderWrapper authProvider,
            CYLATROShippingWebAPI.TestOrLive testOrLive)
        {
            _authProvider = authProvider;
            TestOrLive = testOrLive;
        }
        #endregion

        #region Properties
        public string ShippingState
        {
            get => _shippingState;
            set
            {
                if (value == _shippingState) return;

                _shippingState = value;
                RaisePropertyChanged(nameof(ShippingState));
            }
        }

        public IAuthProviderWrapper AuthProvider => _authProvider;

        public bool IsFetchingNewState
        {
            get => _isFetchingNewState;
            set
            {
                if (value == _isFetchingNewState) return;

                _isFetchingNewState = value;
                RaisePropertyChanged(nameof(IsFetchingNewState));
            }
        }

        public CYLATROShippingWebAPI.TestOrLive TestOrLive { get; private set; }

        public ElementAction<ShippingStateViewModel> ActionRequestNewState => _requestNewStateAction;

        #endregion

        #region Methods

        /// <summary>
        /// Assigns the raw template first. If an exception is given, the text is then replaced by
        /// the template formatted with e.Message, so a bound view can see two change notifications
        /// in a row. With a null exception the unformatted template stays.
        /// </summary>
        public void SetErrorState(Exception e)
        {
            ShippingState = CYLATROShippingResources.ShipperManagement_ShippingStateViewModel_FetchNewState_Error_MessageTemplate;

            if (e != null)
            {
                ShippingState = string.Format(
                    ShippingState,
                    e.Message);
            }
        }

        /// <summary>
        /// ShippingState is updated before the event fires, so a handler that reads it already sees
        /// the new key.
        /// </summary>
        public void HandleStateResponse(RequestStateKeyResponse response)
        {
            if (response == null)
            {
                SetErrorState(null);
                return;
            }

            ShippingState = response.StateKey;

            OnShippingStateReceived(this, new ShippingStateReceivedEventArgs
            {
                Response = response,
            });
        }

        private void OnShippingStateReceived(
            object sender,
            ShippingStateReceivedEventArgs args)
        {
            // With no subscribers the event field is null, and the null-conditional call skips the
            // invoke.
            ShippingStateReceivedEvent?.Invoke(sender, args);
        }
        #endregion

        #region SP Related

        public ShippingServiceProviderType ShippingServiceProvider { get; set; }
        #endregion
    }
}
