using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.FirstSetup;

/// <summary>
/// Defines a service for creating an initial tax set for a given company and country during the first setup of a tax
/// domain.
/// </summary>
public interface IInitialTaxSetService
{
    /// <summary>
    /// Creates an initial tax set for the specified company, departure country, and whether the company operates with the
    /// small business regulation. This method may include predefined preset tax configurations based on the provided
    /// parameters.
    /// </summary>
    void CreateInitialTaxSet(
        FirmaKey companyKey,
        string departureCountryIso2,
        bool isSmallBusinessRegulation,
        IDatabaseConnection? connection = null);

    /// <summary>
    /// Retrieves the list of preset tax configurations for a given country.
    /// </summary>
    /// <param name="countryIso">The ISO code of the country.</param>
    /// <param name="connection">An optional database connection.</param>
    /// <returns>A list of <see cref="CountryPresetTaxDto" /> instances representing preset tax configurations.</returns>
    IList<CountryPresetTaxDto> GetCountryPresetTaxes(
        string countryIso,
        IDatabaseConnection? connection = null);
}
