using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Command for creating a new tax class, including its name, type, and whether it is the standard tax class.
/// </summary>
public sealed class CreateTaxClassCommand : ICommand<SteuerklasseKey>
{
    /// <summary>
    /// Name must be set by the caller; it starts as null.
    /// </summary>
    public string Name { get; set; } = null!;

    public TaxType TaxType { get; set; }

    /// <summary>
    /// Marks the new class as the standard tax class.
    /// </summary>
    public bool IsStandard { get; set; }
}
