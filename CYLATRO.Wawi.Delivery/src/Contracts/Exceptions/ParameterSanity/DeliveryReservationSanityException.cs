/*
 * Reservation parameter sanity error; both constructors pass the same fixed code string to the
 * base, one adding an inner exception.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.ParameterSanity;

public class DeliveryReservationSanityException : DeliveryParameterSanityException
{
    public DeliveryReservationSanityException() : base("RESERVATION_PARAMETER_SANITY_ERROR")
    {
    }

    public DeliveryReservationSanityException(Exception? innerException = null) : base("RESERVATION_PARAMETER_SANITY_ERROR",
        innerException)
    {
    }
}
