namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The call of a sync that wrote a log entry (the entry's source code; shown as its number).
    /// </summary>
    public enum SyncCallType
    {
    }
}
