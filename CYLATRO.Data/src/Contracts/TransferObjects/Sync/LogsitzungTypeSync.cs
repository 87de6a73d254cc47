namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The kind of sync session a logging configuration belongs to, as it is stored.
    /// </summary>
    public enum LogsitzungTypeSync
    {
        Api
    }
}
