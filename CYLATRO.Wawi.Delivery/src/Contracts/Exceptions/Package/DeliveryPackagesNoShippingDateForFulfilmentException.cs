/*
 * Raised when a shipping date is given for a fulfilment package; both constructors pass the same
 * fixed code to the base class.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

public class DeliveryPackagesNoShippingDateForFulfilmentException : DeliveryPackageException
{
    public DeliveryPackagesNoShippingDateForFulfilmentException() : base(
        DeliveryPackageException.PackagesNoShippingDateForFulfilment)
    {
    }

    /// <summary>
    /// Chosen only when an argument is given; a call with no argument binds to the parameterless
    /// constructor.
    /// </summary>
    public DeliveryPackagesNoShippingDateForFulfilmentException(Exception? innerException = null) : base(
        PackagesNoShippingDateForFulfilment,
        innerException)
    {
    }
}
