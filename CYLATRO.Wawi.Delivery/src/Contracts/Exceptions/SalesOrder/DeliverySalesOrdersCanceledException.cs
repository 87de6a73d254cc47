/*
 * Sales-order exception for the canceled code. It stores nothing itself and forwards that code
 * plus an optional inner exception to the base.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public class DeliverySalesOrdersCanceledException : DeliverySalesOrderException
{
    public DeliverySalesOrdersCanceledException()
        : base(errorCode: DeliverySalesOrderException.SalesOrdersCanceled, innerException: null)
    {
    }

    public DeliverySalesOrdersCanceledException(Exception? innerException = null)
        : base(errorCode: DeliverySalesOrderException.SalesOrdersCanceled, innerException: innerException)
    {
    }
}
