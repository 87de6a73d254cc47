using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Taxes.Types.TaxDomain;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

/// <summary>
/// Represents a tax rate associated with a specific tax zone, tax class, VAT rate, and priority.
/// </summary>
public interface ITaxRate
{
    /// <summary>
    /// A rate belongs to one zone and one class; Priority may be null.
    /// </summary>
    SteuersatzKey Id { get; set; }

    SteuerzoneKey TaxZoneId { get; set; }

    SteuerklasseKey TaxClassId { get; set; }

    decimal VatRate { get; set; }

    byte? Priority { get; set; }

    /// <summary>
    /// Default tax codes; null means no code for that case.
    /// </summary>
    SteuerschluesselKey? TaxCodeId { get; set; }

    SteuerschluesselKey? IntraCommunityDeliveryTaxCodeId { get; set; }

    SteuerschluesselKey? ExemptFromVatNotEuTaxCodeId { get; set; }

    SteuerschluesselKey? ReverseChargeTaxCodeId { get; set; }

    IReadOnlyList<ITaxRateCode> TaxRateCodes { get; }
}
