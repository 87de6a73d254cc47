namespace CYLATRO.Data.Contracts.TransferObjects.Sync
{
    /// <summary>
    /// The call of a sync that wrote a log entry (the entry's source code; shown as its number). The members are those the
    /// first commit's sync services name; their numbers are chosen (no file gives them).
    /// </summary>
    public enum SyncCallType
    {
        Miscellaneous,
        AutoSync,
        Customer,
        CreateOrder,
        OrderInvoice,
        Pos,
        Scx
    }
}
