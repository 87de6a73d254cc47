/*
 * A sales order position with an optional quantity, the input to ChangeReservationAsync.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliverySalesOrderPositions
{
    VerkaufAuftragPositionKey SalesOrderPositionId { get; }
    decimal? Quantity { get; }
}
