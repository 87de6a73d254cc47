using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Command for updating an existing tax class, including its name, type, and whether it is the standard tax class.
/// </summary>
public sealed class UpdateTaxClassCommand : ICommand
{
    /// <summary>
    /// Must be set; unset May fields are left unchanged by the update.
    /// </summary>
    public SteuerklasseKey Id { get; set; } = null!;

    public May<string> Name { get; set; }

    public May<TaxType> TaxType { get; set; }

    public May<bool> IsStandard { get; set; }
}
