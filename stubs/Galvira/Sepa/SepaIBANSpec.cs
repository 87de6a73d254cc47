// Stand-in for the banking SDK's IBAN formats by country (not served by NuGet): the length of each country's IBAN.
using System.Collections.Generic;

namespace Galvira.Sepa
{
    public sealed class SepaIBANSpec
    {
        private static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
        {
            ["AD"] = 24, ["AE"] = 23, ["AL"] = 28, ["AT"] = 20, ["AZ"] = 28, ["BA"] = 20, ["BE"] = 16, ["BG"] = 22,
            ["BH"] = 22, ["BR"] = 29, ["BY"] = 28, ["CH"] = 21, ["CR"] = 22, ["CY"] = 28, ["CZ"] = 24, ["DE"] = 22,
            ["DK"] = 18, ["DO"] = 28, ["EE"] = 20, ["ES"] = 24, ["FI"] = 18, ["FO"] = 18, ["FR"] = 27, ["GB"] = 22,
            ["GE"] = 22, ["GI"] = 23, ["GL"] = 18, ["GR"] = 27, ["GT"] = 28, ["HR"] = 21, ["HU"] = 28, ["IE"] = 22,
            ["IL"] = 23, ["IQ"] = 23, ["IS"] = 26, ["IT"] = 27, ["JO"] = 30, ["KW"] = 30, ["KZ"] = 20, ["LB"] = 28,
            ["LC"] = 32, ["LI"] = 21, ["LT"] = 20, ["LU"] = 20, ["LV"] = 21, ["MC"] = 27, ["MD"] = 24, ["ME"] = 22,
            ["MK"] = 19, ["MT"] = 31, ["MU"] = 30, ["NL"] = 18, ["NO"] = 15, ["PK"] = 24, ["PL"] = 28, ["PS"] = 29,
            ["PT"] = 25, ["QA"] = 29, ["RO"] = 24, ["RS"] = 22, ["SA"] = 24, ["SC"] = 31, ["SD"] = 18, ["SE"] = 24,
            ["SI"] = 19, ["SK"] = 24, ["SM"] = 27, ["ST"] = 25, ["SV"] = 28, ["TL"] = 23, ["TN"] = 24, ["TR"] = 26,
            ["UA"] = 29, ["VG"] = 24, ["XK"] = 20,
        };

        private SepaIBANSpec(int length)
        {
            Length = length;
        }

        public int Length { get; }

        /// <summary>The spec of the country, or null when the country has no IBAN.</summary>
        public static SepaIBANSpec Find(string country)
        {
            return country != null && Lengths.TryGetValue(country.ToUpperInvariant(), out var length) ? new SepaIBANSpec(length) : null;
        }
    }
}
