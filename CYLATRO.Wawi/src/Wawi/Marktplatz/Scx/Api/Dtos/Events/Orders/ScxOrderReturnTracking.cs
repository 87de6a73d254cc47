namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>The tracking of a returned parcel (the name is chosen), which becomes the return's label.</summary>
    public class ScxOrderReturnTracking
    {
        public string TrackingNumber { get; set; }

        public string Carrier { get; set; }
    }
}
