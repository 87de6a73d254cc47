using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

/// <summary>
/// Represents a country within a tax zone, including its unique identifier and ISO code.
/// </summary>
public interface ITaxZoneCountry
{
    /// <summary>
    /// StateCode null means the entry covers the whole country.
    /// </summary>
    SteuerzoneKey TaxZoneId { get; set; }

    string CountryIso { get; set; }

    string? StateCode { get; set; }
}
