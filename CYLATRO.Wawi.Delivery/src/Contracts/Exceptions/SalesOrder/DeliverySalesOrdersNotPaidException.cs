/*
 * Sales-order exception for the not-paid code. An optional inner exception is passed through
 * unchanged to the base constructor alongside the code.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrder;

public class DeliverySalesOrdersNotPaidException : DeliverySalesOrderException
{
    public DeliverySalesOrdersNotPaidException()
        : base(errorCode: DeliverySalesOrderException.SalesOrdersNotPaid, innerException: null)
    {
    }

    public DeliverySalesOrdersNotPaidException(Exception? innerException = null)
        : base(errorCode: DeliverySalesOrderException.SalesOrdersNotPaid, innerException: innerException)
    {
    }
}
