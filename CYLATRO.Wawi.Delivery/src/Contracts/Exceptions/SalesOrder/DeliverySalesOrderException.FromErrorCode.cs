using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public partial class DeliverySalesOrderException
{
    /// <summary>
    /// The text is the ErrorMessages entry of the code, or DefaultErrorMessage for a code without one.
    /// </summary>
    public DeliverySalesOrderException(string errorCode, Exception? innerException = null)
        : base(ErrorMessages.TryGetValue(errorCode, out var text) ? text : DefaultErrorMessage, errorCode, innerException: innerException)
    {
    }
}
