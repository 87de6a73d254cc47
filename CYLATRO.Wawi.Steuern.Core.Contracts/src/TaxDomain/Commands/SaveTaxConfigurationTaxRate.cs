using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Represents the configuration of a tax rate, including its identifier, associated tax zone and class,
/// VAT rate, tax code, and a list of tax rate assignments. This class is used to encapsulate tax rate data
/// for processing and storage in the taxation domain.
/// </summary>
public sealed class SaveTaxConfigurationTaxRate
{
    /// <summary>
    /// Identifies the rate being saved and must always be set.
    /// </summary>
    public SteuersatzKey Id { get; set; } = null!;

    /// <summary>
    /// Unset May fields are left unchanged; a set null on a tax code field clears that code.
    /// </summary>
    public May<SteuerklasseKey> TaxClassId { get; set; }

    public May<decimal> VatRate { get; set; }

    public May<SteuerschluesselKey?> TaxCodeId { get; set; }

    public May<SteuerschluesselKey?> IntraCommunityDeliveryTaxCodeId { get; set; }

    public May<SteuerschluesselKey?> ExemptFromVatNotEuTaxCodeId { get; set; }

    public May<SteuerschluesselKey?> ReverseChargeTaxCodeId { get; set; }

    /// <summary>
    /// Starts empty; per product group, shipping method and line item type overrides go here.
    /// </summary>
    public List<SaveTaxConfigurationTaxRateAssignment> TaxRateAssignments { get; set; } = [];
}
