/*
 * Read-write shape of a stored tax code.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

/// <summary>
/// Interface representing a tax code.
/// </summary>
public interface ITaxCode
{
    SteuerschluesselKey Id { get; set; }

    int? Number { get; set; }

    string Name { get; set; }

    string GeneralLedgerAccount { get; set; }

    string? CashDiscountAccount { get; set; }

    /// <summary>
    /// Nullable here, although CreateTaxCodeCommand takes a plain bool.
    /// </summary>
    bool? IsAutomatic { get; set; }
}
