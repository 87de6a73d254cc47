using System.Collections.Generic;
using System.Globalization;

namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

/// <summary>
/// The countries of the master data (tLand).
/// </summary>
public interface ICountryService
{
    /// <summary>
    /// The country with the two-letter ISO code, its name in the language of <paramref name="culture"/> where the master
    /// data hold it (German), else under its name; null for an unknown code.
    /// </summary>
    ICountry GetCountryByIso2(string iso2, CultureInfo culture = null);

    /// <summary>
    /// All countries of the master data, named as <see cref="GetCountryByIso2"/> names them.
    /// </summary>
    IEnumerable<ICountry> GetAllCountries(CultureInfo culture = null);
}
