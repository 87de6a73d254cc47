namespace CYLATRO.Domain.Contracts.Services.FulfillmentCommunication
{
    /// <summary>
    /// Status values a sync run reports through StatusChanged; NoStatus is the default when nothing
    /// is running.
    /// </summary>
    public enum FulfillmentNetworkStatus
    {
        NoStatus,
        Ping,
        GetTasks,
        SearchProducts,
        CreateProducts,
        SearchPartItems,
        CreatePartItems,
        SendDeliveryNotes,
        SendStockUpdate,
        SendAllUnknownProducts,
        SendOpenInbounds,
        SendProduct,
        GetStock,
    }
}
