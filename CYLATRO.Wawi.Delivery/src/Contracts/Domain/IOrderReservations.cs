using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

/// <summary>
/// Represents the reservation information for an order within the delivery system.
/// </summary>
public interface IOrderReservations
{
    /// <summary>
    /// CompletlyReserved is true only when the position reservations cover the whole order. The
    /// misspelling is part of the contract.
    /// </summary>
    VerkaufAuftragKey SalesOrderId { get; set; }
    bool CompletlyReserved { get; set; }
    IList<IOrderPositionReservation> PositionReservations { get; set; }
}
