/*
 * User exception carrying the null-or-empty code. Both constructors pass that fixed code and
 * differ only in the inner exception they attach.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.User;

public class DeliveryUserNullException : DeliveryValidationUserException
{
    public DeliveryUserNullException()
        : base(errorCode: DeliveryValidationUserException.UserIsNull, innerException: null)
    {
    }

    public DeliveryUserNullException(Exception? innerException = null)
        : base(errorCode: DeliveryValidationUserException.UserIsNull, innerException: innerException)
    {
    }
}
