/*
 * Holds one rate of a zone and class: the VAT rate, an optional priority, four optional default
 * tax codes, and the list of assignments per product group, shipping method and line item type
 * under it.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

/// <summary>
/// A row of dbo.tSteuersatz with its assignments.
/// </summary>
public sealed class TaxRate : ITaxRate
{
    public SteuersatzKey Id { get; set; } = null!;

    public SteuerzoneKey TaxZoneId { get; set; } = null!;

    public SteuerklasseKey TaxClassId { get; set; } = null!;

    public decimal VatRate { get; set; }

    public byte? Priority { get; set; }

    public SteuerschluesselKey? TaxCodeId { get; set; }

    public SteuerschluesselKey? IntraCommunityDeliveryTaxCodeId { get; set; }

    public SteuerschluesselKey? ExemptFromVatNotEuTaxCodeId { get; set; }

    public SteuerschluesselKey? ReverseChargeTaxCodeId { get; set; }

    public List<TaxRateCode> TaxRateCodes { get; } = [];

    /// <summary>
    /// The interface gets this same list as a read-only view, so assignments added to TaxRateCodes
    /// appear there too.
    /// </summary>
    IReadOnlyList<ITaxRateCode> ITaxRate.TaxRateCodes => this.TaxRateCodes;
}
