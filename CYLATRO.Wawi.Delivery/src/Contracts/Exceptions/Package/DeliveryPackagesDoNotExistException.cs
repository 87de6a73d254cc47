/*
 * Raised when packages are missing or have an invalid order key; both constructors pass the same
 * fixed code.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

public class DeliveryPackagesDoNotExistException : DeliveryPackageException
{
    public DeliveryPackagesDoNotExistException() : base(DeliveryPackageException.PackagesDoNotExist)
    {
    }

    /// <summary>
    /// Chosen only when an argument is given; a call with no argument binds to the parameterless
    /// constructor.
    /// </summary>
    public DeliveryPackagesDoNotExistException(Exception? innerException = null) : base(PackagesDoNotExist,
        innerException)
    {
    }
}
