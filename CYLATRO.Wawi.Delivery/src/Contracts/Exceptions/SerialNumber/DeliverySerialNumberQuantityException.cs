/*
 * Serial-number exception for the quantity code. Callers pick only whether to wrap a cause, since
 * the code itself is a fixed constant of the parent.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SerialNumber;

public class DeliverySerialNumberQuantityException : DeliverySerialNumbersException
{
    public DeliverySerialNumberQuantityException()
        : base(errorCode: DeliverySerialNumbersException.SerialNumberQuantityInvalid, innerException: null)
    {
    }

    public DeliverySerialNumberQuantityException(Exception? innerException = null)
        : base(errorCode: DeliverySerialNumbersException.SerialNumberQuantityInvalid, innerException: innerException)
    {
    }
}
