using System;
using System.Globalization;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.SignUp;

/// <summary>
/// Opaque sign-up state ID backed by a UUID v7.
/// </summary>
public readonly record struct ScxSignUpId(Guid Value)
{
    /// <summary>
    /// Creates a fresh UUID v7 identifier.
    /// </summary>
    public static ScxSignUpId New() => new(Guid.CreateVersion7());

    /// <summary>
    /// Accepts any textual form <see cref="Guid.TryParse(string, out Guid)" /> accepts.
    /// </summary>
    public static bool TryParse(string? value, out ScxSignUpId id)
    {
        // Parsing with the invariant culture accepts every Guid format, such as plain, hyphenated,
        // braced or parenthesized.
        if (Guid.TryParse(value, CultureInfo.InvariantCulture, out var guid))
        {
            id = new ScxSignUpId(guid);
            return true;
        }

        // On failure the id is the default, which wraps Guid.Empty.
        id = default;
        return false;
    }

    public static ScxSignUpId Parse(string? value)
    {
        if (!TryParse(value, out var result))
        {
            // The rejected input is echoed in the message; null shows up as empty quotes.
            throw new FormatException(string.Format(CultureInfo.InvariantCulture, "'{0}' is not a valid {1}.", value, nameof(ScxSignUpId)));
        }

        return result;
    }

    /// <summary>
    /// Uses the Guid's default hyphenated "D" format, which TryParse reads back.
    /// </summary>
    public override string ToString() => Value.ToString();
}
