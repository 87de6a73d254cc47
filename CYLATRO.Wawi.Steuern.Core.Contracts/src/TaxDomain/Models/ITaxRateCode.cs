using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sales.Types.Shared;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

/// <summary>
/// Represents the assignment of a tax rate to specific product groups, shipping methods, or line item types.
/// </summary>
public interface ITaxRateCode
{
    /// <summary>
    /// An override that applies one rate to a product group, shipping method and line item type
    /// combination.
    /// </summary>
    SteuersatzKey TaxRateId { get; set; }

    WarengruppeKey ProductGroupId { get; set; }

    VersandartKey ShippingMethodId { get; set; }

    LineItemType LineItemType { get; set; }

    /// <summary>
    /// Codes here replace the rate's defaults for this combination.
    /// </summary>
    SteuerschluesselKey? TaxCodeId { get; set; }

    SteuerschluesselKey? IntraCommunityDeliveryTaxCodeId { get; set; }

    SteuerschluesselKey? ExemptFromVatNotEuTaxCodeId { get; set; }

    SteuerschluesselKey? ReverseChargeTaxCodeId { get; set; }
}
