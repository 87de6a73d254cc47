/*
 * Raised when contact person IDs do not exist; both constructors pass the same fixed code.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.ContactPerson;

public class DeliveryContactPersonsDoNotExistException : DeliveryContactPersonException
{
    public DeliveryContactPersonsDoNotExistException() : base(DeliveryContactPersonException.ContactPersonsDoNotExist)
    {
    }

    /// <summary>
    /// Calling with no argument picks the parameterless constructor, so this one runs only when an
    /// argument is given.
    /// </summary>
    public DeliveryContactPersonsDoNotExistException(Exception? innerException = null) : base(
        ContactPersonsDoNotExist,
        innerException)
    {
    }
}
