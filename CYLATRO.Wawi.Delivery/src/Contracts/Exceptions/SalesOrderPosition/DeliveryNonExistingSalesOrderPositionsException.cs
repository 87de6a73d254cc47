/*
 * Sales-order position exception bound to the does-not-exist code. Both constructors forward that
 * code, and the second also forwards a caller-supplied inner exception.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrderPosition;

public class DeliveryNonExistingSalesOrderPositionsException : SalesOrderPositionException
{
    public DeliveryNonExistingSalesOrderPositionsException()
        : base(errorCode: SalesOrderPositionException.SalesOrderPositionsDoNotExist, innerException: null)
    {
    }

    public DeliveryNonExistingSalesOrderPositionsException(Exception? innerException = null)
        : base(errorCode: SalesOrderPositionException.SalesOrderPositionsDoNotExist, innerException: innerException)
    {
    }
}
