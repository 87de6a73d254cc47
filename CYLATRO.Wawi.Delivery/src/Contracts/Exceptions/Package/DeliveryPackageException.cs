/*
 * Base for package parameter errors: it defines four error code strings and a table mapping each
 * code to its message; each subclass passes one fixed code to its base constructor, optionally
 * with an inner exception.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

public partial class DeliveryPackageException : DeliveryException
{
    public const string PackagesDoNotExist = "PACKAGES_DO_NOT_EXIST";
    public const string PackagesNotIncluded = "PACKAGES_NOT_INCLUDED";
    public const string PackagesListEmpty = "PACKAGES_LIST_EMPTY";
    public const string PackagesNoShippingDateForFulfilment = "PACKAGES_NO_SHIPPING_FOR_FULFILMENT";

    private const string DefaultErrorMessage = "The packages parameter caused an error.";

    /// <summary>
    /// Keyed by the code constants above, so a code added without an entry here has no message in
    /// this table.
    /// </summary>
    public static readonly Dictionary<string, string> ErrorMessages = new()
    {
        { PackagesDoNotExist, "One or more packages are missing or have an invalid order key." },
        { PackagesNotIncluded, "One or more order keys from the packages are not part of the given picklists." },
        {
            PackagesListEmpty,
            "Each order must have at least one package. Please add a package to the order and try again."
        },
        {
            PackagesNoShippingDateForFulfilment,
            "Shipping date can not be set for packages from fulfillment. "
        }
    };
}
