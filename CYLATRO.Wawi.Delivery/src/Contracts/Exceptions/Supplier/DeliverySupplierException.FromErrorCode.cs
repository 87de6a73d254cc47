using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Supplier;

public partial class DeliverySupplierException
{
    /// <summary>
    /// The text is the ErrorMessages entry of the code, or DefaultErrorMessage for a code without one.
    /// </summary>
    public DeliverySupplierException(string errorCode, Exception? innerException = null)
        : base(ErrorMessages.TryGetValue(errorCode, out var text) ? text : DefaultErrorMessage, errorCode, innerException: innerException)
    {
    }
}
