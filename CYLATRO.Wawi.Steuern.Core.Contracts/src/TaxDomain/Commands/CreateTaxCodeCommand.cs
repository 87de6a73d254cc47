using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Command for creating a new tax code, including its number, name, general ledger account, cash discount account,
/// and whether it is an automatic tax code.
/// </summary>
public sealed class CreateTaxCodeCommand : ICommand<SteuerschluesselKey>
{
    /// <summary>
    /// Null means the code is created without a number.
    /// </summary>
    public int? Number { get; set; }

    public string Name { get; set; } = null!;

    /// <summary>
    /// Required; it starts as null until set.
    /// </summary>
    public string GeneralLedgerAccount { get; set; } = null!;

    /// <summary>
    /// Optional; null means no cash discount account.
    /// </summary>
    public string? CashDiscountAccount { get; set; }

    public bool IsAutomatic { get; set; }
}
