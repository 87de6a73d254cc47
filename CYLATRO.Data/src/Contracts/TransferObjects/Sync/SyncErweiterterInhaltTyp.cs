namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The kind of a log entry's extended content (its stored code; shown as its number).
    /// </summary>
    public enum SyncErweiterterInhaltTyp
    {
    }
}
