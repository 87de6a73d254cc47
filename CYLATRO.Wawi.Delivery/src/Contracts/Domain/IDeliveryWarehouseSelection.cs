/*
 * A warehouse chosen for a reservation, together with its integer priority.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliveryWarehouseSelection
{
    WarenlagerKey WarehouseId { get; }
    int Priority { get; }
}
