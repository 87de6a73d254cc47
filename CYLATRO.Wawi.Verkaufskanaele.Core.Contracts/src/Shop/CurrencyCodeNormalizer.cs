using System;
using System.Diagnostics.CodeAnalysis;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Connector.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop;

/// <summary>
/// Normalizes and lexically classifies a shop currency code. Classification is a pure
/// syntax check with no I/O and no registry lookup.
/// </summary>
public static class CurrencyCodeNormalizer
{
    /// <summary>
    /// The lowercase private-use prefix: <c>x-</c>.
    /// </summary>
    public const string PrivateUsePrefix = "x-";

    /// <summary>
    /// The maximum length of the private-use suffix following the prefix (32 + 2 = 34
    /// characters total).
    /// </summary>
    public const int MaxPrivateUseSuffixLength = 32;

    /// <summary>
    /// The fixed length of an ISO 4217 alphabetic code.
    /// </summary>
    internal const int IsoCodeLength = 3;

    /// <summary>
    /// Normalizes a raw currency code: trims surrounding whitespace, uppercases ISO codes
    /// and lowercases private-use codes.
    /// Returns <see cref="string.Empty" /> for null or blank input.
    /// </summary>
    /// <param name="rawCode">The raw code as returned by the connector.</param>
    /// <returns>The normalized code, or <see cref="string.Empty" /> for null/blank input.</returns>
    public static string Normalize(string rawCode)
    {
        // Null, empty and whitespace-only input all collapse to the empty string, which then fails
        // both the private-use and the ISO form checks.
        if (string.IsNullOrWhiteSpace(rawCode))
        {
            return string.Empty;
        }

        // The prefix test ignores case, so " X-Foo " becomes "x-foo" and " eur " becomes "EUR";
        // output casing therefore decides which branch TryClassify takes.
        string trimmed = rawCode.Trim();
        return trimmed.StartsWith(PrivateUsePrefix, StringComparison.OrdinalIgnoreCase)
            ? trimmed.ToLowerInvariant()
            : trimmed.ToUpperInvariant();
    }

    /// <summary>
    /// Classifies a raw code by syntax alone, after normalization.
    /// </summary>
    /// <param name="rawCode">The raw code as returned by the connector.</param>
    /// <param name="canonicalCode">The normalized code (see <see cref="Normalize" />).</param>
    /// <param name="codeSource">
    /// The code's <see cref="CurrencyCodeSource" />: <see cref="CurrencyCodeSource.Iso" /> for an
    /// accepted ISO code, <see cref="CurrencyCodeSource.UserAssigned" /> for an accepted
    /// private-use code. Set to <see langword="null" /> alongside a false return.
    /// </param>
    /// <returns>
    /// <see langword="true" /> when the code is accepted: three ASCII letters after normalization,
    /// or the <c>x-</c> prefix followed by 1-32 ASCII letters or digits after normalization.
    /// </returns>
    public static bool TryClassify(
        string rawCode,
        out string canonicalCode,
        [NotNullWhen(true)] out CurrencyCodeSource? codeSource)
    {
        // Classification always runs on the normalized form, so the out code is set even when the
        // method returns false.
        canonicalCode = Normalize(rawCode);
        codeSource = null;

        // An ordinal check is enough here because Normalize has already lowercased every code that
        // starts with the prefix in any casing.
        if (canonicalCode.StartsWith(PrivateUsePrefix, StringComparison.Ordinal))
        {
            // A code with the prefix but a bad suffix is rejected outright and never falls through
            // to the ISO check.
            if (!HasAcceptedPrivateUseForm(canonicalCode))
            {
                return false;
            }

            codeSource = CurrencyCodeSource.UserAssigned;
            return true;
        }

        if (!HasAcceptedIsoForm(canonicalCode))
        {
            return false;
        }

        codeSource = CurrencyCodeSource.Iso;
        return true;
    }

    /// <summary>
    /// <paramref name="canonicalCode" /> is already known to start with the exact lowercase
    /// <c>x-</c> prefix (see <see cref="TryClassify" />); checks the prefix is followed by 1-32
    /// ASCII letters or digits, and nothing else.
    /// </summary>
    private static bool HasAcceptedPrivateUseForm(string canonicalCode)
    {
        var suffix = canonicalCode.AsSpan(PrivateUsePrefix.Length);
        // For example, "x-" (suffix length 0) and a 33-character suffix (35 characters in all) are
        // both rejected.
        if (suffix.Length is 0 or > MaxPrivateUseSuffixLength)
        {
            return false;
        }

        foreach (char c in suffix)
        {
            // Only ASCII letters and digits pass, so "x-my-coin" fails on its second hyphen and
            // "x-é" fails on the accented letter.
            if (!char.IsAsciiLetterOrDigit(c))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// <paramref name="canonicalCode" /> is already known not to be a private-use code (see
    /// <see cref="TryClassify" />); checks it is a three-letter ISO 4217 alphabetic code.
    /// </summary>
    private static bool HasAcceptedIsoForm(string canonicalCode)
    {
        // Length is checked after trimming, so " EUR " passes while "EURO" or "EU" fail.
        if (canonicalCode.Length != IsoCodeLength)
        {
            return false;
        }

        foreach (char c in canonicalCode)
        {
            // Digits are rejected here even though private-use suffixes allow them, so "A1B" is
            // not accepted.
            if (!char.IsAsciiLetter(c))
            {
                return false;
            }
        }

        return true;
    }
}
