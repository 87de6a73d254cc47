/*
 * Defines the four payment states of a sales order's invoices. Each member carries resource keys
 * for its localized label and description, and EnumMember marks it for data contract
 * serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

/// <summary>
/// The possible states of the invoice payment status for a sales order.
/// </summary>
public enum SalesOrderInvoicePaymentStatus
{
    /// <summary>
    /// As the zero value, this is what a new or unset status field holds.
    /// </summary>
    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "SalesInvoicePaymentStatus_Unpaid_Name", Description = "SalesInvoicePaymentStatus_Unpaid_Description")]
    Unpaid = 0,

    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "SalesInvoicePaymentStatus_PartiallyPaid_Name", Description = "SalesInvoicePaymentStatus_PartiallyPaid_Description")]
    PartiallyPaid = 1,

    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "SalesInvoicePaymentStatus_CompletelyPaid_Name", Description = "SalesInvoicePaymentStatus_CompletelyPaid_Description")]
    CompletelyPaid = 2,

    /// <summary>
    /// This is the highest value, so a range check such as status &gt;= CompletelyPaid also matches
    /// it.
    /// </summary>
    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "SalesInvoicePaymentStatus_NotDeterminable_Name", Description = "SalesInvoicePaymentStatus_NotDeterminable_Description")]
    NotDeterminable = 3
}
