/*
 * Assigns a country, with an optional state code, to a tax zone.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

/// <summary>
/// A row of dbo.tSteuerzoneLand.
/// </summary>
public sealed class TaxZoneCountry : ITaxZoneCountry
{
    public SteuerzoneKey TaxZoneId { get; set; } = null!;

    public string CountryIso { get; set; } = null!;

    public string? StateCode { get; set; }
}
