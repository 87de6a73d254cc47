namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Represents the configuration of a tax zone country, including its ISO code and state code.
/// </summary>
public sealed class SaveTaxConfigurationTaxZoneCountry
{
    /// <summary>
    /// Required; it starts as null until set.
    /// </summary>
    public string CountryIso { get; set; } = null!;

    /// <summary>
    /// Null means the entry covers the whole country.
    /// </summary>
    public string? StateCode { get; set; }
}
