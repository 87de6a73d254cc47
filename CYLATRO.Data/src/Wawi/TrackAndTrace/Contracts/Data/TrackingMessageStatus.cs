namespace CYLATRO.Wawi.TrackAndTrace.Contracts.Data
{
    /// <summary>
    /// The stored type of a tracking message (Shipping.tTrackingMessage.nType), by severity; the numbers of the shipping
    /// window's message types (melveFen's TrackingMessageTypes).
    /// </summary>
    public enum TrackingMessageStatus
    {
        Info = 10,
        Warning = 20,
        Error = 50,
        Fatal = 100,
    }
}
