using CYLATRO.Database;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Globalization;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.FirstSetup;

/// <summary>
/// Defines a service for checking whether the small business regulation can be applied to a given country.
/// </summary>
public interface ISmallBusinessRegulationService
{
    /// <summary>
    /// Checks if the small business regulation is allowed for the specified country.
    /// </summary>
    /// <param name="country">Country.</param>
    /// <returns>A value indicatind whether the small business regulation is allowed.</returns>
    bool IsSmallBusinessRegulationAllowed(ICountry country);

    /// <summary>
    /// Checks if the small business regulation is allowed for the specified country.
    /// </summary>
    /// <param name="isoCode2">ISO Alpha 2 code of the country.</param>
    /// <param name="connection">The optional database connection to use.</param>
    /// <returns> A value indicating whether the small business regulation is allowed.</returns>
    bool IsSmallBusinessRegulationAllowed(string isoCode2, IDatabaseConnection? connection = null);
}
