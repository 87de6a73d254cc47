/*
 * Shipping exception fixed to the keys-missing code. The third constructor forwards a caller
 * message as the base text, while the other two pass only the code and an inner exception.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Shipping;

public class DeliveryShippingKeysMissingException : DeliveryShippingException
{
    public DeliveryShippingKeysMissingException()
        : base(errorCode: DeliveryShippingException.ShippingKeysMissing, innerException: null)
    {
    }

    public DeliveryShippingKeysMissingException(Exception innerException = null)
        : base(errorCode: DeliveryShippingException.ShippingKeysMissing, innerException: innerException)
    {
    }

    public DeliveryShippingKeysMissingException(string message, Exception innerException = null)
        : base(errorCode: DeliveryShippingException.ShippingKeysMissing, message: message, innerException: innerException)
    {
    }
}
