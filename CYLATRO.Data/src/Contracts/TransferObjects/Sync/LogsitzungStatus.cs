namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The status of a sync session as the log stores it (tLogsitzung-style status codes: 16 successful, 64 with
    /// warnings, 129 failed, 255 still running). <see cref="None"/> is no status (a log viewer's filter choosing all);
    /// <see cref="Cancelled"/> is a session the user broke off, whose code no file gives.
    /// </summary>
    public enum LogsitzungStatus
    {
        None = 0,
        Successfull = 16,
        SuccessfulWithWarning = 64,
        Failure = 129,
        ServerSideError = 130,
        Cancelled = 131,
        WaitingForDataTransfer = 253,
        Unknown = 255
    }
}
