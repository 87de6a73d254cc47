/*
 * An immutable country: its two-letter ISO code and a display name, both fixed by the constructor;
 * CountryService builds one per tLand row.
 */
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

namespace CYLATRO.Wawi.Stammdaten.Core.Globalization
{
    /// <summary>
    /// A country of tLand.
    /// </summary>
    public sealed class Country : ICountry
    {
        public Country(string isoCode2, string displayName)
        {
            ISOCode2 = isoCode2;
            DisplayName = displayName;
        }

        public string ISOCode2 { get; }

        public string DisplayName { get; }
    }
}
