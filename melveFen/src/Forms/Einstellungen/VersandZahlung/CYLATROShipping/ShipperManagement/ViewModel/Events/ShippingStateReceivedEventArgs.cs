/*
 * Carries the state key response from HandleStateResponse to subscribers of
 * ShippingStateReceivedEvent; that method never raises it with a null Response.
 */
using System;
using CYLATRO.Shipping.AuthProvider.Models;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Events
{
    public class ShippingStateReceivedEventArgs : EventArgs
    {
        #region Properties
        public RequestStateKeyResponse Response { get; set; }
        #endregion
    }
}
