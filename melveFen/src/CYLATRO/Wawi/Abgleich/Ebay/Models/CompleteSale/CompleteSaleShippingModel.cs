namespace CYLATRO.Wawi.Abgleich.Ebay.Models.CompleteSale
{
    /// <summary>A package of a shipped sale: its tracking number and carrier.</summary>
    public class CompleteSaleShippingModel
    {
        public CompleteSaleShippingModel(string trackingNumber, string carrier)
        {
            TrackingNumber = trackingNumber;
            Carrier = carrier;
        }

        public string TrackingNumber { get; }

        public string Carrier { get; }
    }
}
