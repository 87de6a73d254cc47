/*
 * Sales-order exception tied to the does-not-exist code. The parameterless constructor and the
 * inner-exception overload differ only in the cause they attach.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public class DeliverySalesOrdersDoNotExistException : DeliverySalesOrderException
{
    public DeliverySalesOrdersDoNotExistException()
        : base(errorCode: DeliverySalesOrderException.SalesOrdersDoNotExist, innerException: null)
    {
    }

    public DeliverySalesOrdersDoNotExistException(Exception? innerException = null)
        : base(errorCode: DeliverySalesOrderException.SalesOrdersDoNotExist, innerException: innerException)
    {
    }
}
