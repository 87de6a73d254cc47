namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel
{
    /// <summary>
    /// The shipment a label was bought for: Amazon's shipment id, the tracking id and the label.
    /// </summary>
    public class PurchasedShipment
    {
        public string ShipmentId { get; set; }

        public string TrackingId { get; set; }

        public ShippingLabelDocument Label { get; set; }
    }
}
