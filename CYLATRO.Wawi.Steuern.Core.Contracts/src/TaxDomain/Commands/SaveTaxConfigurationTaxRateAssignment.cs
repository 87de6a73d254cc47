using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sales.Types.Shared;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Represents an assignment of a tax rate configuration, linking a tax rate to a specific product group, shipping method,
/// and line item type, along with associated tax codes for various transaction types.
/// </summary>
public sealed class SaveTaxConfigurationTaxRateAssignment
{
    /// <summary>
    /// Key 0 stands for no specific product group, so the property is never null.
    /// </summary>
    private WarengruppeKey _productGroupId = new WarengruppeKey(0);

    private VersandartKey _shippingMethodId = new VersandartKey(0);

    /// <summary>
    /// Assigning null stores key 0 instead, so readers never see null.
    /// </summary>
    public WarengruppeKey ProductGroupId
    {
        get => this._productGroupId;

        set => this._productGroupId = value == null ? new WarengruppeKey(0) : value;
    }

    /// <summary>
    /// Same null rule as the product group: null becomes key 0.
    /// </summary>
    public VersandartKey ShippingMethodId
    {
        get => this._shippingMethodId;

        set => this._shippingMethodId = value == null ? new VersandartKey(0) : value;
    }

    public LineItemType LineItemType { get; set; }

    /// <summary>
    /// Unset leaves the stored code unchanged; a set null clears it.
    /// </summary>
    public CYLATRO.Shared.Patterns.Maybe.May<SteuerschluesselKey?> TaxCodeId { get; set; }

    public CYLATRO.Shared.Patterns.Maybe.May<SteuerschluesselKey?> IntraCommunityDeliveryTaxCodeId { get; set; }

    public CYLATRO.Shared.Patterns.Maybe.May<SteuerschluesselKey?> ExemptFromVatNotEuTaxCodeId { get; set; }

    public CYLATRO.Shared.Patterns.Maybe.May<SteuerschluesselKey?> ReverseChargeTaxCodeId { get; set; }
}
