/*
 * Warehouse exception fixed to the does-not-exist code. Both constructors forward it, and the
 * second also attaches an optional inner exception as the cause.
 */
using System;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Warehouse;

public class DeliveryWarehousesDoNotExistException : DeliveryWarehouseException
{
    public DeliveryWarehousesDoNotExistException()
        : base(errorCode: DeliveryWarehouseException.WarehousesDoNotExist, innerException: null)
    {
    }

    public DeliveryWarehousesDoNotExistException(Exception? innerException = null)
        : base(errorCode: DeliveryWarehouseException.WarehousesDoNotExist, innerException: innerException)
    {
    }
}
