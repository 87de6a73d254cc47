namespace CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking
{
    /// <summary>
    /// The stored tracking status of a package (the numbers of the shipping list's tracking status).
    /// </summary>
    public enum TrackingStatus
    {
        Generated = 0,
        StartParcelCenter = 10,
        OnTheRoad = 20,
        DestinationParcelCenter = 30,
        DeliveryCar = 40,
        Delivered = 50,
        Info = 60,
        Problem = 100,
        ManuallySolved = 200,
        Undefined = 300,
        Deregistered = 400,
    }
}
