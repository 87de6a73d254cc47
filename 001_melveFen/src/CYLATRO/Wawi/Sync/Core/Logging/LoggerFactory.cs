namespace CYLATRO.Wawi.Sync.Core.Logging;

/// <summary>
/// Creates the loggers of the syncs; each logger writes one session of the sync log.
/// </summary>
public static class LoggerFactory
{
    /// <summary>A logger of a shop sync (dbeS) session; the caller sets the shop per entry group.</summary>
    public static DbeSLogger CreateDbeS()
    {
        return new DbeSLogger();
    }

    /// <summary>A logger of a shop sync (dbeS) session of the shop.</summary>
    public static DbeSLogger CreateDbeS(int shopId)
    {
        var logger = new DbeSLogger();
        logger.LoggingInfo.ShopId = shopId;
        return logger;
    }
}
