using System;
using System.Globalization;
using CYLATRO.Data.Contracts.Exceptions;
using CYLATRO.Wawi.Rest.Contracts.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.SalesChannelDiscovery;

/// <summary>
/// Validates and parses user-provided sales-channel IDs into <see cref="SalesChannelId"/>.
/// </summary>
public static class SalesChannelIdParameterParser
{
    /// <summary>
    /// Parses and validates a sales-channel identifier provided as text.
    /// </summary>
    /// <param name="rawSalesChannelId">Composite SalesChannelId in <c>SalesChannelId</c> format.</param>
    /// <returns>A typed <see cref="SalesChannelId"/>.</returns>
    /// <exception cref="EntityNotFoundException">Thrown when the value is missing or invalid.</exception>
    /// <remarks>
    /// The returned identifier is semantically valid, but is not necessarily the canonical
    /// string form. Use <see cref="ParseCanonical(string)"/> in a read path when an alias such as
    /// <c>1_0002</c> must be rejected before querying the sales channel.
    /// </remarks>
    public static SalesChannelId Parse(string? rawSalesChannelId)
    {
        // A missing id is reported as EntityNotFoundException rather than an argument error, so
        // callers see the same failure for an empty id as for an unknown one.
        if (string.IsNullOrWhiteSpace(rawSalesChannelId))
        {
            throw new EntityNotFoundException("The salesChannelId must not be empty.");
        }

        try
        {
            // Only format, overflow and argument failures are wrapped below; any other exception
            // from SalesChannelId.Parse propagates unchanged.
            return SalesChannelId.Parse(rawSalesChannelId);
        }
        catch (Exception exception) when (exception is FormatException or OverflowException or ArgumentException)
        {
            throw new EntityNotFoundException(
                string.Format(CultureInfo.InvariantCulture, "The salesChannelId '{0}' is not a valid composite id.", rawSalesChannelId),
                exception);
        }
    }

    /// <summary>
    /// Parses a sales-channel identifier and requires its canonical string representation.
    /// This rejects inputs such as <c>1_0002</c> that parse to the same typed value but are not
    /// produced by the service otherwise.
    /// </summary>
    /// <param name="rawSalesChannelId">Composite sales-channel identifier.</param>
    /// <returns>A canonical typed <see cref="SalesChannelId"/>.</returns>
    /// <exception cref="EntityNotFoundException">
    /// Thrown when the value is missing, invalid, or not in canonical form.
    /// </exception>
    public static SalesChannelId ParseCanonical(string? rawSalesChannelId)
    {
        var parsed = Parse(rawSalesChannelId);

        // The ordinal round-trip rejects aliases: "1_0002" can parse to the same value as its
        // canonical form, but its GetString() differs, so it fails here. Because the compare is
        // ordinal, casing or padding differences also fail.
        if (!string.Equals(parsed.GetString(), rawSalesChannelId, StringComparison.Ordinal))
        {
            // No inner exception is passed here, because parsing succeeded and only the canonical
            // form did not match.
            throw new EntityNotFoundException(
                string.Format(CultureInfo.InvariantCulture, "The salesChannelId '{0}' is not a valid composite id.", rawSalesChannelId));
        }

        return parsed;
    }
}
