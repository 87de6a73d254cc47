/*
 * Pairs a sales order with a priority; OrderOrdersByStandardMethodAsync returns these and
 * CreateReservationAsync consumes them.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliverySalesOrderPrio
{
    VerkaufAuftragKey SalesOrderId { get; }
    int Priority { get; }
}
