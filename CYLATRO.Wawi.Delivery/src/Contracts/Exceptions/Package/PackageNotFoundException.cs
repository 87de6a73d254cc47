/*
 * Builds a not-found error for a package key: the message is built from the key's kVersand value,
 * then the key and message go to EntityNotFoundException.
 */
using System.Globalization;
using CYLATRO.Data.Contracts.Exceptions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

/// <summary>
/// Thrown when a package referenced by an operation does not exist.
/// </summary>
public sealed class PackageNotFoundException : EntityNotFoundException<VersandKey>
{
    public PackageNotFoundException(VersandKey packageId)
        : base(packageId, BuildMessage(packageId))
    {
    }

    private static string BuildMessage(VersandKey packageId)
    {
        // BuildMessage runs as a base-call argument, so a null key throws here before the base
        // constructor runs.
        if (packageId is null) throw new ArgumentNullException(nameof(packageId));
        // Invariant culture keeps the number in the message the same whatever the thread culture.
        return string.Format(
            CultureInfo.InvariantCulture,
            "No package with the ID {0} was found.",
            packageId.kVersand);
    }
}
