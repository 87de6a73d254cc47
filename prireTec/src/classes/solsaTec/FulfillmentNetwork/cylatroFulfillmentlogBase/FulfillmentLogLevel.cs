namespace prireTec.classes.solsaTec.FulfillmentNetwork.cylatroFulfillmentlogBase
{
    /// <summary>
    /// The level of a fulfilment log entry as the log view colours it. The log stores the level as
    /// CYLATRO.Shared.Logging.LogLevel numbers it (dbo.tFulfillmentLog.nLogLevel); the levels of both names have its number.
    /// </summary>
    public enum FulfillmentLogLevel
    {
        Debug = 0,
        Information = 1,
        Warning = 4,
        Error = 5,
        Critical = 7,
        /// <summary>Below debug: no stored level has it (chosen).</summary>
        Trace = 8
    }
}
