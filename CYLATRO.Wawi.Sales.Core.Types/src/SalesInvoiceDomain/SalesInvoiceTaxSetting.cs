/*
 * Lists the invoice tax settings with explicit, non-consecutive values 0, 10, 15 and 20, each
 * labelled through Name and Description keys in SalesCoreTypesResources.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesInvoiceDomain;

public enum SalesInvoiceTaxSetting
{
    /// <summary>
    /// DeliveryWithVat is 0, the value an unset field holds.
    /// </summary>
    [Display(Name = "TaxSetting_DeliveryWithVat_Name", Description = "TaxSetting_DeliveryWithVat_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] DeliveryWithVat = 0,


    /// <summary>
    /// The gaps leave unused numbers, so a member can go between two others without renumbering
    /// them.
    /// </summary>
    [Display(Name = "TaxSetting_IntraCommunityDelivery_Name", Description = "TaxSetting_IntraCommunityDelivery_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] IntraCommunityDelivery = 10,


    [Display(Name = "TaxSetting_ExemptFromVatReverseCharge_Name", Description = "TaxSetting_ExemptFromVatReverseCharge_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] ExemptFromVatReverseCharge = 15,


    [Display(Name = "TaxSetting_ExemptFromVat_Name", Description = "TaxSetting_ExemptFromVat_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] ExemptFromVat = 20,
}
