namespace CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking
{
    public enum TrackingStatus
    {
    }
}
