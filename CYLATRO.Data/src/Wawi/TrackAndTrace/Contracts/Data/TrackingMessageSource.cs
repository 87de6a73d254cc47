namespace CYLATRO.Wawi.TrackAndTrace.Contracts.Data
{
    /// <summary>
    /// Who gave a tracking message (Shipping.tTrackingMessage.nMessageSource); the numbers of the shipping window's message
    /// sources (melveFen's TrackingMessageSources).
    /// </summary>
    public enum TrackingMessageSource
    {
        QuadeDor = 0,
        CYLATROTracking = 10,
        DHL = 100,
    }
}
