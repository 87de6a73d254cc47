/*
 * Raised when package order keys are not part of the given pick lists; both constructors pass one
 * fixed code.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

public class DeliveryPackagesNotIncludedException : DeliveryPackageException
{
    public DeliveryPackagesNotIncludedException() : base(DeliveryPackageException.PackagesNotIncluded)
    {
    }

    /// <summary>
    /// Chosen only when an argument is given; a call with no argument binds to the parameterless
    /// constructor.
    /// </summary>
    public DeliveryPackagesNotIncludedException(Exception? innerException = null) : base(PackagesNotIncluded,
        innerException)
    {
    }
}
