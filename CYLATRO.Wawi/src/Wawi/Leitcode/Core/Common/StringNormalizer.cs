/*
 * Splits an address's street into a name and a house number through the injected separator, and
 * normalizes the name with Normalize. A blank street, or one the separator cannot split, yields an
 * empty postfix, no number and HouseNumberMatchType.None.
 */
using System.Linq;
using System.Text.RegularExpressions;

using CYLATRO.Wawi.Leitcode.Core.Contracts;

using prireTec.Templates.Filter;

namespace CYLATRO.Wawi.Leitcode.Core.Common
{
    /// <summary>
    /// Brings street names into the form of the street directory's sort names (NameSort).
    /// </summary>
    public class StringNormalizer
    {
        private static readonly Regex Ziffern = new Regex(@"^\d+");

        private readonly IStreetStringSeparator _separator;

        public StringNormalizer(IStreetStringSeparator separator)
        {
            _separator = separator;
        }

        public NormalizedStreet NormalizeStreet(string street)
        {
            if (string.IsNullOrWhiteSpace(street))
            {
                return new NormalizedStreet(string.Empty, string.Empty, null, HouseNumberMatchType.None);
            }

            if (!_separator.TrySeparate(street, out var name, out var houseNumber))
            {
                // The name handed back by the separator is still normalized, so the street can
                // match by name alone.
                return new NormalizedStreet(Normalize(name), string.Empty, null, HouseNumberMatchType.None);
            }

            // The leading digits give the number: "42a" yields 42 with Postfix, and "42" yields 42
            // with Exact. "a" yields no number with Postfix, because the failed match has length 0
            // while the text has length 1.
            var ziffern = Ziffern.Match(houseNumber);
            return new NormalizedStreet(
                Normalize(name),
                " " + houseNumber,
                ziffern.Success ? int.Parse(ziffern.Value) : (int?)null,
                ziffern.Length == houseNumber.Length ? HouseNumberMatchType.Exact : HouseNumberMatchType.Postfix);
        }

        /// <summary>
        /// Upper case, umlauts spelled out, ß as SS, only letters and digits; "STRASSE" becomes "STR".
        /// </summary>
        public static string Normalize(string value)
        {
            var upper = (value ?? string.Empty).ToUpperInvariant()
                .Replace("Ä", "AE")
                .Replace("Ö", "OE")
                .Replace("Ü", "UE")
                .Replace("ß", "SS");

            // The replacement runs after blanks and punctuation are dropped, so "Hauptstraße"
            // becomes HAUPTSTRASSE and then HAUPTSTR, and "Haupt-Str." also ends as HAUPTSTR.
            return new string(upper.Where(char.IsLetterOrDigit).ToArray()).Replace("STRASSE", "STR");
        }
    }
}
