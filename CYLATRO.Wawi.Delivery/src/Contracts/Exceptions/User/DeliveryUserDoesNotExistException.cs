/*
 * User exception bound to the does-not-exist code. It forwards that code and an optional inner
 * exception to the validation-user base.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.User;

public class DeliveryUserDoesNotExistException : DeliveryValidationUserException
{
    public DeliveryUserDoesNotExistException()
        : base(errorCode: DeliveryValidationUserException.UserDoesNotExist, innerException: null)
    {
    }

    public DeliveryUserDoesNotExistException(Exception? innerException = null)
        : base(errorCode: DeliveryValidationUserException.UserDoesNotExist, innerException: innerException)
    {
    }
}
