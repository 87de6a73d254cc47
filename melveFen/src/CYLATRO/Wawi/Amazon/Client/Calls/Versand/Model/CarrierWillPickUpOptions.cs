namespace CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model
{
    /// <summary>
    /// Whether the carrier fetches a seller-fulfilled Prime package or the seller hands it in.
    /// </summary>
    public enum CarrierWillPickUpOptions
    {
        CarrierWillPickUp,
        ShipperWillDropOff,
        NoPreference
    }
}
