/*
 * Sales-order exception fixed to the sent code. Callers choose only whether to pass an inner
 * exception as the cause.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public class DeliverySalesOrdersSentException : DeliverySalesOrderException
{
    public DeliverySalesOrdersSentException()
        : base(errorCode: DeliverySalesOrderException.SalesOrdersSent, innerException: null)
    {
    }

    public DeliverySalesOrdersSentException(Exception? innerException = null)
        : base(errorCode: DeliverySalesOrderException.SalesOrdersSent, innerException: innerException)
    {
    }
}
