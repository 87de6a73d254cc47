using System.Globalization;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Package;

/// <summary>
/// Thrown when an existing package is about to be overwritten although it has already been shipped.
/// </summary>
public sealed class PackageAlreadyShippedException : Exception
{
    public PackageAlreadyShippedException(VersandKey packageId, DateTime shippedAt)
        : base(BuildMessage(packageId, shippedAt))
    {
    }

    /// <summary>
    /// Formats with the invariant culture so the ID and the timestamp look the same on every
    /// locale, for example "2024-03-01 14:05:00".
    /// </summary>
    private static string BuildMessage(VersandKey packageId, DateTime shippedAt)
    {
        // The null check comes first because packageId.kVersand is read when building the message.
        if (packageId is null) throw new ArgumentNullException(nameof(packageId));
        return string.Format(
            CultureInfo.InvariantCulture,
            "The package with the ID {0} has already been shipped on {1:yyyy-MM-dd HH:mm:ss}. Set Overwrite to true to replace its shipping information.",
            packageId.kVersand,
            shippedAt);
    }
}
