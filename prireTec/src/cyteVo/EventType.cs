namespace cyteVo
{
    /// <summary>
    /// The events that the sync and the payment import report to the receivers (the workflows). Modified is 5, as the
    /// connector sync's cancellation reports an order's change; New is 1, as the syncs report a new object. No file gives
    /// the numbers of the two events around the sorting of a fetched payment transaction: they follow the given ones.
    /// </summary>
    public enum EventType
    {
        New = 1,
        Modified = 5,
        OnBeforeSorting = 10,
        OnAfterSorting = 11
    }
}
