using CYLATRO.Wawi.Delivery.Contracts.Domain;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Persistence;

/// <summary>
/// Reads the delivery data for one sales order.
/// </summary>
public interface IDeliverSalesOrderRepository
{
    /// <summary>
    /// Retrieves detailed delivery-related information for a specified sales order.
    /// </summary>
    /// <param name="salesOrderId">The unique identifier for the sales order.</param>
    /// <param name="cancellationToken">A cancellation token to halt the operation if needed.</param>
    /// <returns>An object containing delivery information for the specified sales order.</returns>
    Task<DeliverySalesOrderInfo> GetSalesOrderForDeliveryAsync(
        VerkaufAuftragKey salesOrderId,
        CancellationToken cancellationToken = default);
}
