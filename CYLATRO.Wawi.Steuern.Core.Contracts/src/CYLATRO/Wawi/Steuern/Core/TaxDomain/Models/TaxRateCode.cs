using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.TaxDomain.Models;

/// <summary>
/// A row of dbo.tSteuersatzZuordnung: the tax codes of a rate for one product group, shipping method and line item type.
/// </summary>
public sealed class TaxRateCode : ITaxRateCode
{
    public SteuersatzKey TaxRateId { get; set; } = null!;

    public WarengruppeKey ProductGroupId { get; set; } = null!;

    public VersandartKey ShippingMethodId { get; set; } = null!;

    public LineItemType LineItemType { get; set; }

    public SteuerschluesselKey? TaxCodeId { get; set; }

    public SteuerschluesselKey? IntraCommunityDeliveryTaxCodeId { get; set; }

    public SteuerschluesselKey? ExemptFromVatNotEuTaxCodeId { get; set; }

    public SteuerschluesselKey? ReverseChargeTaxCodeId { get; set; }
}
