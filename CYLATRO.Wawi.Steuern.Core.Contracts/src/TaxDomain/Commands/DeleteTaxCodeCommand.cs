using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Command to delete a tax code by its unique identifier.
/// </summary>
public sealed class DeleteTaxCodeCommand : ICommand
{
    /// <summary>
    /// Must be set before dispatch; the default is null.
    /// </summary>
    public SteuerschluesselKey Id { get; set; } = null!;
}
