using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Command for updating an existing tax code, including its number, name, general ledger account, cash discount account,
/// and whether it is an automatic tax code.
/// </summary>
public sealed class UpdateTaxCodeCommand : ICommand
{
    /// <summary>
    /// Must be set; only May fields that are set are changed.
    /// </summary>
    public SteuerschluesselKey Id { get; set; } = null!;

    public May<int> Number { get; set; }

    public May<string> Name { get; set; }

    public May<string> GeneralLedgerAccount { get; set; }

    /// <summary>
    /// Unlike create, this is a non-null string; a set value replaces the account.
    /// </summary>
    public May<string> CashDiscountAccount { get; set; }

    public May<bool> IsAutomatic { get; set; }
}
