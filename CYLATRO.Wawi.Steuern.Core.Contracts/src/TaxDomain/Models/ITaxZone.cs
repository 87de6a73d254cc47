using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

/// <summary>
/// Represents a tax zone with associated countries and tax rates.
/// </summary>
public interface ITaxZone
{
    /// <summary>
    /// A zone owns its countries and rates, which are exposed read-only.
    /// </summary>
    SteuerzoneKey Id { get; set; }

    FirmaKey CompanyId { get; set; }

    string Name { get; set; }

    string DepartureCountryIso { get; set; }

    VatIdSource VatIdB2B { get; set; }

    VatIdSource VatIdB2C { get; set; }

    IReadOnlyList<ITaxZoneCountry> Countries { get; }

    IReadOnlyList<ITaxRate> TaxRates { get; }
}
