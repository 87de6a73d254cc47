/*
 * Gives the delivery-completion states with explicit values 0 to 2, each labelled through Name and
 * Description keys resolved in SalesCoreTypesResources.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

public enum DeliveryCompleteStatus
{
    /// <summary>
    /// DeliveryNotComplete is 0, so an unset field reads as not complete.
    /// </summary>
    [Display(Name = "SalesOrderDeliveryCompleteStatus_DeliveryNotComplete_Name",
        Description = "SalesOrderDeliveryCompleteStatus_DeliveryNotComplete_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] DeliveryNotComplete = 0,

    [Display(Name = "SalesOrderDeliveryCompleteStatus_DeliveryComplete_Name",
        Description = "SalesOrderDeliveryCompleteStatus_DeliveryComplete_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] DeliveryComplete = 1,

    /// <summary>
    /// A comparison against DeliveryComplete alone does not match this value, which is 2.
    /// </summary>
    [Display(Name = "SalesOrderDeliveryCompleteStatus_DeliveryCompleteWithoutDeliveryNote_Name",
        Description = "SalesOrderDeliveryCompleteStatus_DeliveryCompleteWithoutDeliveryNote_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] DeliveryCompleteWithoutDeliveryNote = 2
}
