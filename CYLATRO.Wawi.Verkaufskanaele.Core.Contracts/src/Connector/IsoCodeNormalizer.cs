using System;
using System.Linq;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector;

/// <summary>
/// Normalizes raw ISO codes (languages, currencies, country codes) received from
/// custom CYLATRO-Connector endpoints into a uniform, uppercase ASCII form of a fixed
/// length.
/// </summary>
public static class IsoCodeNormalizer
{
    /// <summary>
    /// Normalizes a raw ISO code into an uppercase ASCII code of the expected length.
    /// Returns <c>null</c> when the raw code is empty, whitespace, or does not conform
    /// to <c>[A-Z]{length}</c> after trim+uppercase.
    /// </summary>
    /// <param name="rawCode">The raw, unmapped ISO code from wawi.</param>
    /// <param name="length">The expected length (2 for languages/countries, 3 for currencies).</param>
    /// <returns>The normalized uppercase code, or <c>null</c> when input is invalid.</returns>
    public static string? Normalize(string? rawCode, int length)
    {
        if (string.IsNullOrWhiteSpace(rawCode))
        {
            return null;
        }

        // Trim and upper-case before the length check, so " de " becomes "DE" and passes with
        // length 2.
        var candidate = rawCode.Trim().ToUpperInvariant();

        if (candidate.Length != length)
        {
            return null;
        }

        foreach (var character in candidate)
        {
            // The ASCII check rejects letters that upper-case outside A-Z, such as "ä" becoming
            // "Ä", and it rejects digits, so "E1" returns null.
            if (!char.IsAsciiLetterUpper(character))
            {
                return null;
            }
        }

        return candidate;
    }
}
