/*
 * Serial-number exception carrying the with-tracking code. Both constructors pass that code to the
 * base, and the second adds an optional inner exception.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SerialNumber;

public class DeliverSerialNumbersWithTrackingException : DeliverySerialNumbersException
{
    public DeliverSerialNumbersWithTrackingException()
        : base(errorCode: DeliverySerialNumbersException.SerialNumberWithTrackingInvalid, innerException: null)
    {
    }

    public DeliverSerialNumbersWithTrackingException(Exception? innerException = null)
        : base(errorCode: DeliverySerialNumbersException.SerialNumberWithTrackingInvalid, innerException: innerException)
    {
    }
}
