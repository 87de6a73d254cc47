/*
 * Supplier exception for the invalid-type code. A no-argument call resolves to the parameterless
 * constructor, as C# prefers overloads that need no default values.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Supplier;

public class DeliverySuppliersInvalidTypeException : DeliverySupplierException
{
    public DeliverySuppliersInvalidTypeException()
        : base(errorCode: DeliverySupplierException.SuppliersInvalidType, innerException: null)
    {
    }

    public DeliverySuppliersInvalidTypeException(Exception? innerException = null)
        : base(errorCode: DeliverySupplierException.SuppliersInvalidType, innerException: innerException)
    {
    }
}
