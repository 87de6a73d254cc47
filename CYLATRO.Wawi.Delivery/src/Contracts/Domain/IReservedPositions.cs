using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

/// <summary>
/// Represents a collection of reserved positions created within a picklist, organized by orders.
/// </summary>
public interface IReservedPositions
{
    /// <summary>
    /// Gets the list of picklist keys that have been created during the reservation process.
    /// </summary>
    IList<PicklisteKey> PicklistsCreated { get; }

    /// <summary>
    /// Gets the list of order reservations associated with the picklist.
    /// </summary>
    IList<IOrderReservations> OrderReservations { get; }
}
