/*
 * Sales-order exception using the required code. A no-argument call picks the parameterless
 * constructor, because C# prefers overloads that need no default values.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public class DeliverySalesOrdersRequiredException : DeliverySalesOrderException
{
    public DeliverySalesOrdersRequiredException()
        : base(errorCode: DeliverySalesOrderException.SalesOrdersRequired, innerException: null)
    {
    }

    public DeliverySalesOrdersRequiredException(Exception? innerException = null)
        : base(errorCode: DeliverySalesOrderException.SalesOrdersRequired, innerException: innerException)
    {
    }
}
