/*
 * Raised for invalid contact persons; both constructors pass the same fixed code to the base.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.ContactPerson;

public class DeliveryContactPersonsInvalidException : DeliveryContactPersonException
{
    public DeliveryContactPersonsInvalidException() : base(DeliveryContactPersonException.ContactPersonsInvalid)
    {
    }

    /// <summary>
    /// Calling with no argument picks the parameterless constructor, so this one runs only when an
    /// argument is given.
    /// </summary>
    public DeliveryContactPersonsInvalidException(Exception? innerException = null) : base(
        ContactPersonsInvalid,
        innerException)
    {
    }
}
