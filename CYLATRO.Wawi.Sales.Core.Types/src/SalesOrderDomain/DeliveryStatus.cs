/*
 * Gives the delivery states of a sales order with explicit values 0 to 7. Each is labelled through
 * localized Name and Description keys in SalesCoreTypesResources and marked EnumMember for
 * data-contract serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

public enum DeliveryStatus
{
    /// <summary>
    /// Cancelled, not Open, holds 0, so a field left unset reads as cancelled.
    /// </summary>
    [Display(Name = "SalesOrderDeliveryStatus_Cancelled_Name",
        Description = "SalesOrderDeliveryStatus_Cancelled_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] Cancelled = 0,

    /// <summary>
    /// A field must be assigned Open explicitly, since the default value is Cancelled.
    /// </summary>
    [Display(Name = "SalesOrderDeliveryStatus_Open_Name",
        Description = "SalesOrderDeliveryStatus_Open_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] Open = 1,

    /// <summary>
    /// Values 2 and 3 cover the delivery-note stages and 4 and 5 the shipping stages. A test such
    /// as status &gt;= PartiallyShipped also matches Credited and CompletedWithoutShipment, which
    /// follow as 6 and 7.
    /// </summary>
    [Display(Name = "SalesOrderDeliveryStatus_PartiallyOnDeliveryNote_Name",
        Description = "SalesOrderDeliveryStatus_PartiallyOnDeliveryNote_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] PartiallyOnDeliveryNote = 2,

    [Display(Name = "SalesOrderDeliveryStatus_CompletelyOnDeliveryNote_Name",
        Description = "SalesOrderDeliveryStatus_CompletelyOnDeliveryNote_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] CompletelyOnDeliveryNote = 3,

    [Display(Name = "SalesOrderDeliveryStatus_PartiallyShipped_Name",
        Description = "SalesOrderDeliveryStatus_PartiallyShipped_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] PartiallyShipped = 4,

    [Display(Name = "SalesOrderDeliveryStatus_CompletelyShipped_Name",
        Description = "SalesOrderDeliveryStatus_CompletelyShipped_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] CompletelyShipped = 5,

    [Display(Name = "SalesOrderDeliveryStatus_Credited_Name",
        Description = "SalesOrderDeliveryStatus_Credited_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] Credited = 6,

    /// <summary>
    /// CompletedWithoutShipment is 7, the highest value.
    /// </summary>
    [Display(Name = "SalesOrderDeliveryStatus_CompletedWithoutShipment_Name",
        Description = "SalesOrderDeliveryStatus_CompletedWithoutShipment_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] CompletedWithoutShipment = 7
}
