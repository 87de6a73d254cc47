/*
 * Supplier exception fixed to the invalid code, offering only a parameterless constructor.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Supplier;

public class DeliverySuppliersInvalidException : DeliverySupplierException
{
    public DeliverySuppliersInvalidException()
        : base(errorCode: DeliverySupplierException.SupplierInvalid, innerException: null)
    {
    }
}
