/*
 * Sales-order position exception for the invalid-session code, which the parent's message ties to
 * all positions sharing one picklist session. An inner exception is optional.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrderPosition;

public class DeliveryInvalidSessionSalesOrderPositionsException : SalesOrderPositionException
{
    public DeliveryInvalidSessionSalesOrderPositionsException()
        : base(errorCode: SalesOrderPositionException.SalesOrdersPositionsInvalidSession, innerException: null)
    {
    }

    public DeliveryInvalidSessionSalesOrderPositionsException(Exception? innerException = null)
        : base(errorCode: SalesOrderPositionException.SalesOrdersPositionsInvalidSession, innerException: innerException)
    {
    }
}
