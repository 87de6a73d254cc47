/*
 * Lists the tax treatments a sales order can have, each with localized display texts keyed in
 * SalesCoreTypesResources.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

/// <summary>
/// Types of sales order tax settings depending on status.
/// </summary>
public enum SalesOrderTaxSetting
{
    /// <summary>
    /// The explicit values are not contiguous (0, 10, 15, 20), so code must not loop over a numeric
    /// range or assume an integer in between is a defined member. Enum.IsDefined can check a cast
    /// value.
    /// </summary>
    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "TaxSetting_DeliveryWithVat_Name", Description = "TaxSetting_DeliveryWithVat_Description")]
    DeliveryWithVat = 0,

    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "TaxSetting_IntraCommunityDelivery_Name", Description = "TaxSetting_IntraCommunityDelivery_Description")]
    IntraCommunityDelivery = 10,

    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "TaxSetting_ExemptFromVatReverseCharge_Name", Description = "TaxSetting_ExemptFromVatReverseCharge_Description")]
    ExemptFromVatReverseCharge = 15,

    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "TaxSetting_ExemptFromVat_Name", Description = "TaxSetting_ExemptFromVat_Description")]
    ExemptFromVat = 20
}
