namespace CYLATRO.Wawi.Amazon.Client.Contracts.Calls.Versand.PurchaseShippingLabel
{
    /// <summary>
    /// What a label purchase returned: the chosen rate, the shipment with its label, or a label that shows the error.
    /// </summary>
    public class PurchaseShippingLabelData
    {
        public SelectedShippingService Selected { get; set; }

        public PurchasedShipment Shipment { get; set; }

        public ShippingLabelDocument ErrorLabel { get; set; }

        /// <summary>The error label's PDF; null without one.</summary>
        public byte[] UnpackErrorLabel()
        {
            return ErrorLabel?.Unpack();
        }
    }
}
