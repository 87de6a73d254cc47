/*
 * Serial-number exception carrying the without-tracking code. It stores nothing of its own and
 * forwards that code and an optional inner exception to its base.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SerialNumber;

public class DeliverySerialNumbersWithoutTrackingException : DeliverySerialNumbersException
{
    public DeliverySerialNumbersWithoutTrackingException()
        : base(errorCode: DeliverySerialNumbersException.SerialNumberWithOutTrackingInvalid, innerException: null)
    {
    }

    public DeliverySerialNumbersWithoutTrackingException(Exception? innerException = null)
        : base(errorCode: DeliverySerialNumbersException.SerialNumberWithOutTrackingInvalid, innerException: innerException)
    {
    }
}
