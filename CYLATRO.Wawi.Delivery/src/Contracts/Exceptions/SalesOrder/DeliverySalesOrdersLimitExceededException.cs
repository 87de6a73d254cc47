/*
 * Sales-order exception carrying the limit-exceeded code. The code is a compile-time constant of
 * the base, so both constructors always pass the same value.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public class DeliverySalesOrdersLimitExceededException : DeliverySalesOrderException
{
    public DeliverySalesOrdersLimitExceededException()
        : base(errorCode: DeliverySalesOrderException.SalesOrdersLimitExceeded, innerException: null)
    {
    }

    public DeliverySalesOrdersLimitExceededException(Exception? innerException = null)
        : base(errorCode: DeliverySalesOrderException.SalesOrdersLimitExceeded, innerException: innerException)
    {
    }
}
