/*
 * Carries one tax code row as settable properties; its number, cash discount account and automatic
 * flag may be null.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

/// <summary>
/// A row of dbo.tSteuerschluessel.
/// </summary>
public sealed class TaxCode : ITaxCode
{
    public SteuerschluesselKey Id { get; set; } = null!;

    public int? Number { get; set; }

    public string Name { get; set; } = null!;

    public string GeneralLedgerAccount { get; set; } = null!;

    public string? CashDiscountAccount { get; set; }

    public bool? IsAutomatic { get; set; }
}
