using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Represents a tax zone configuration, including its identifier, associated company, name, departure country,
/// VAT ID settings for B2B and B2C, and related countries and tax rates.
/// </summary>
public sealed class SaveTaxConfigurationTaxZone
{
    /// <summary>
    /// Must always be set; the other scalar fields are optional updates.
    /// </summary>
    public SteuerzoneKey Id { get; set; } = null!;

    /// <summary>
    /// Unset May fields keep their stored values.
    /// </summary>
    public May<FirmaKey> CompanyId { get; set; }

    public May<string> Name { get; set; }

    public May<string> DepartureCountryIso { get; set; }

    public May<VatIdSource> VatIdB2B { get; set; }

    public May<VatIdSource> VatIdB2C { get; set; }

    /// <summary>
    /// Both lists start empty rather than null.
    /// </summary>
    public List<SaveTaxConfigurationTaxZoneCountry> Countries { get; set; } = [];

    public List<SaveTaxConfigurationTaxRate> TaxRates { get; set; } = [];
}
