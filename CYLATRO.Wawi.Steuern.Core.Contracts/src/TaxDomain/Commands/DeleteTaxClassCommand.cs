using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Command to delete a tax class by its unique identifier.
/// </summary>
public sealed class DeleteTaxClassCommand : ICommand
{
    /// <summary>
    /// Must be set before dispatch; the default is null.
    /// </summary>
    public SteuerklasseKey Id { get; set; } = null!;
}
