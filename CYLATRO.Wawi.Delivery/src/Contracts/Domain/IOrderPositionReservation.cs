using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

/// <summary>
/// Represents a reservation of a specific quantity of an order position in a warehouse.
/// </summary>
public interface IOrderPositionReservation
{
    /// <summary>
    /// A position can have several reservations across warehouses or suppliers; Quantity holds this
    /// reservation's part.
    /// </summary>
    VerkaufAuftragPositionKey SalesOrderPositionId { get; set; }
    WarenlagerKey WarehouseId { get; set; }
    decimal Quantity { get; set; }
    LieferantKey SupplierId { get; set; }
    AnsprechpartnerKey ContactPersonId { get; set; }
}
