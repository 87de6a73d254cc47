/*
 * Serial-number exception fixed to the pick-position code. It adds no members, and a no-argument
 * call binds to the parameterless constructor.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SerialNumber;

public class DeliverySerialNumberPickposException : DeliverySerialNumbersException
{
    public DeliverySerialNumberPickposException()
        : base(errorCode: DeliverySerialNumbersException.SerialNumberPickpositionsInvalid, innerException: null)
    {
    }

    public DeliverySerialNumberPickposException(Exception? innerException = null)
        : base(errorCode: DeliverySerialNumbersException.SerialNumberPickpositionsInvalid, innerException: innerException)
    {
    }
}
