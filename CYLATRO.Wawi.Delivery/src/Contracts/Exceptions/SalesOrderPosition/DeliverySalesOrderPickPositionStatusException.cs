/*
 * Sales-order position exception carrying the invalid-status code. A no-argument call resolves to
 * the parameterless constructor, as C# prefers overloads that need no defaults.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrderPosition;

public class DeliverySalesOrderPickPositionStatusException : SalesOrderPositionException
{
    public DeliverySalesOrderPickPositionStatusException()
        : base(errorCode: SalesOrderPositionException.SalesOrderPositionsInvalidStatus, innerException: null)
    {
    }

    public DeliverySalesOrderPickPositionStatusException(Exception? innerException = null)
        : base(errorCode: SalesOrderPositionException.SalesOrderPositionsInvalidStatus, innerException: innerException)
    {
    }
}
