namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The status of a sync session as the log stores it (tLogsitzung-style status codes: 16 successful, 64 with
    /// warnings, 129 failed, 255 still running).
    /// </summary>
    public enum LogsitzungStatus
    {
        Successfull = 16,
        SuccessfulWithWarning = 64,
        Failure = 129,
        ServerSideError = 130,
        WaitingForDataTransfer = 253,
        Unknown = 255
    }
}
