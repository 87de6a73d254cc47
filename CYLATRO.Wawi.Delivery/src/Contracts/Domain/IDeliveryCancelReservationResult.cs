/*
 * Outcome of cancelling a reservation: a success flag and a settable list of errors.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

public interface IDeliveryCancelReservationResult
{
    bool Success { get; set; }
    IList<string> Errors { get; set; }
}
