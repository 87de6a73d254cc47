using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrderPosition;

public partial class SalesOrderPositionException
{
    /// <summary>
    /// The text is the ErrorMessages entry of the code, or DefaultErrorMessage for a code without one.
    /// </summary>
    public SalesOrderPositionException(string errorCode, Exception? innerException = null)
        : base(ErrorMessages.TryGetValue(errorCode, out var text) ? text : DefaultErrorMessage, errorCode, innerException: innerException)
    {
    }
}
