namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    /// <summary>
    /// Enum containing values describing the source from which a task was created.
    /// </summary>
    public enum RequestScheme
    {
        /// <summary>
        /// Unknown is 0 and is the source of any task that never set one.
        /// </summary>
        Unknown,
        QuadeDor,
        Portal,
        Extern
    }
}
