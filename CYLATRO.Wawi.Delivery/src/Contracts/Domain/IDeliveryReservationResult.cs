/*
 * Outcome of a reservation: success, the reserved positions if any, and errors.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliveryReservationResult
{
    bool Success { get; set; }
    IReservedPositions? ReservedPositions { get; set; }
    IList<string> Errors { get; set; }
}
