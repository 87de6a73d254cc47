using System;
using CYLATRO.Data.Contracts.TransferObjects.Sync;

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

    /// <summary>
    /// A logger of a POS sync session that runs unattended (the POS queue's run), for the call and the module, not bound to
    /// one POS shop; its session starts only with its first entry.
    /// </summary>
    public static PosLogger CreateSilentPos(SyncCallType callType, Type modul)
    {
        return new PosLogger(0) { CallType = callType, Modul = modul };
    }
}
