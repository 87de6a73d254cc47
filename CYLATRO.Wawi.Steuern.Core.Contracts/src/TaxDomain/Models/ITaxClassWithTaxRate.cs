using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

/// <summary>
/// Represents a tax class along with its associated tax rate details.
/// </summary>
public interface ITaxClassWithTaxRate
{
    /// <summary>
    /// Rate is null when no rate applies to the class.
    /// </summary>
    SteuerklasseKey Id { get; set; }

    string Name { get; set; }

    bool IsStandard { get; set; }

    decimal? Rate { get; set; }
}
