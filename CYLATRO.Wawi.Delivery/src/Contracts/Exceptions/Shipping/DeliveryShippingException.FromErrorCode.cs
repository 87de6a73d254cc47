using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Shipping;

public partial class DeliveryShippingException
{
    /// <summary>
    /// The message is the ErrorMessages entry of the code, or DefaultErrorMessage for a code without one.
    /// </summary>
    public DeliveryShippingException(string errorCode, Exception? innerException = null)
        : this(errorCode, ErrorMessages.TryGetValue(errorCode, out var message) ? message : DefaultErrorMessage, innerException)
    {
    }
}
