/*
 * Holds one tax zone of a company, with its departure country and the VAT ID sources for business
 * and private customers. Its countries and rates are kept in lists filled after construction.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

/// <summary>
/// A row of dbo.tSteuerzone with its countries and rates.
/// </summary>
public sealed class TaxZone : ITaxZone
{
    public SteuerzoneKey Id { get; set; } = null!;

    public FirmaKey CompanyId { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string DepartureCountryIso { get; set; } = null!;

    public VatIdSource VatIdB2B { get; set; }

    public VatIdSource VatIdB2C { get; set; }

    public List<TaxZoneCountry> Countries { get; } = [];

    public List<TaxRate> TaxRates { get; } = [];

    /// <summary>
    /// Both interface members return the same lists as read-only views, not copies.
    /// </summary>
    IReadOnlyList<ITaxZoneCountry> ITaxZone.Countries => this.Countries;

    IReadOnlyList<ITaxRate> ITaxZone.TaxRates => this.TaxRates;
}
