namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    /// <summary>
    /// Enum containing values describing the status of a fulfillment inbound.
    /// </summary>
    public enum InboundStatus
    {
        /// <summary>
        /// Unknown is 0 and marks an inbound whose status was never set.
        /// </summary>
        Unknown,
        Pending,
        Processing,
        Completed
    }
}
