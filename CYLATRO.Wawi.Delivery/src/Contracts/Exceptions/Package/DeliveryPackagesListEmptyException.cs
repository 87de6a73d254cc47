/*
 * Raised when an order has no package; both constructors pass the PackagesListEmpty code to the
 * base.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

public class DeliveryPackagesListEmptyException : DeliveryPackageException
{
    public DeliveryPackagesListEmptyException() : base(DeliveryPackageException.PackagesListEmpty)
    {
    }

    /// <summary>
    /// Chosen only when an argument is given; a call with no argument binds to the parameterless
    /// constructor.
    /// </summary>
    public DeliveryPackagesListEmptyException(Exception? innerException = null) : base(PackagesListEmpty,
        innerException)
    {
    }
}
