namespace CYLATRO.Shipping.AuthProvider.Models
{
    /// <summary>
    /// The shipping provider's answer to a request for a new state key: the key that the shipping state shows
    /// (ShippingStateViewModel.HandleStateResponse) and that ShippingStateReceivedEventArgs hands on.
    /// </summary>
    public class RequestStateKeyResponse
    {
        public string StateKey { get; set; }
    }
}
