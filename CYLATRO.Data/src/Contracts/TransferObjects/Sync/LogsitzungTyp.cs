namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The kind of sync session whose logging is configured.
    /// </summary>
    public enum LogsitzungTyp
    {
        Api
    }
}
