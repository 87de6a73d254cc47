/*
 * Warehouse exception for the invalid-type code. A no-argument call binds to the parameterless
 * constructor, since C# prefers overloads that need no defaults.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Warehouse;

public class DeliveryWarehousesInvalidTypeException : DeliveryWarehouseException
{
    public DeliveryWarehousesInvalidTypeException()
        : base(errorCode: DeliveryWarehouseException.WarehousesInvalidType, innerException: null)
    {
    }

    public DeliveryWarehousesInvalidTypeException(Exception? innerException = null)
        : base(errorCode: DeliveryWarehouseException.WarehousesInvalidType, innerException: innerException)
    {
    }
}
