namespace CYLATRO.Domain.Contracts.Services.FulfillmentCommunication
{
    /// <summary>
    /// Status values a sync run reports through StatusChanged; None is the default when nothing
    /// is running.
    /// </summary>
    public enum FulfillmentNetworkStatus
    {
        None,
        CheckNetworkConnection,
        GetTasks,
        SearchProduct,
        CreateProducts,
        DownloadItems,
        DownloadSubItems,
        SendDeliveryNotes,
        SendStockUpdate,
        SendAllUnknownProducts,
        SendOpenInbounds,
        AddProduct,
        GetStock,
    }
}
