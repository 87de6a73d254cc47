using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

public partial class DeliveryPackageException
{
    /// <summary>
    /// The text is the ErrorMessages entry of the code, or DefaultErrorMessage for a code without one.
    /// </summary>
    public DeliveryPackageException(string errorCode, Exception? innerException = null)
        : base(ErrorMessages.TryGetValue(errorCode, out var text) ? text : DefaultErrorMessage, errorCode, innerException: innerException)
    {
    }
}
