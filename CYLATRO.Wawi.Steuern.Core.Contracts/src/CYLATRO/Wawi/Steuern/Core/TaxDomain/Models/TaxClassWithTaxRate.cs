using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

/// <summary>
/// A tax class with the rate that applies to it in a given tax context.
/// </summary>
public sealed class TaxClassWithTaxRate : ITaxClassWithTaxRate
{
    public SteuerklasseKey Id { get; set; } = null!;

    public string Name { get; set; } = null!;

    public bool IsStandard { get; set; }

    public decimal? Rate { get; set; }
}
