using CYLATRO.Data.Contracts.Enums;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.FirstSetup;

/// <summary>
/// Represents a country-specific preset tax configuration.
/// </summary>
public sealed class CountryPresetTaxDto
{
    /// <summary>
    /// Gets or sets the ISO country code for which the preset applies.
    /// </summary>
    public string? IsoCountry { get; set; }

    /// <summary>
    /// Gets or sets the type of tax class (e.g. standard, reduced).
    /// </summary>
    public TaxClassType TaxClassType { get; set; }

    /// <summary>
    /// Gets or sets the tax rate in percent.
    /// </summary>
    public decimal TaxRate { get; set; }
}
