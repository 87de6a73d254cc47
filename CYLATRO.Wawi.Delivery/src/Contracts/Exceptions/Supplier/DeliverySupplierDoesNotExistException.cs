/*
 * Supplier exception bound to the does-not-exist code. Both constructors forward that code, and
 * the second also forwards a caller-supplied inner exception.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Supplier;

public class DeliverySupplierDoesNotExistException : DeliverySupplierException
{
    public DeliverySupplierDoesNotExistException()
        : base(errorCode: DeliverySupplierException.SuppliersDoNotExist, innerException: null)
    {
    }

    public DeliverySupplierDoesNotExistException(Exception? innerException = null)
        : base(errorCode: DeliverySupplierException.SuppliersDoNotExist, innerException: innerException)
    {
    }
}
