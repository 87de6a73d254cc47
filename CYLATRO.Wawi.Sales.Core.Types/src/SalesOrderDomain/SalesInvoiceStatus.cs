/*
 * Defines the three invoicing states of a sales order. Each state is shown in the GUI with a
 * localized name and description, looked up in SalesCoreTypesResources by the keys in its Display
 * attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

/// <summary>
/// The possible states of the invoicing status for a sales order.
/// </summary>
public enum SalesInvoiceStatus
{
    /// <summary>
    /// Zero is the default value, so a status that was never set reads as not invoiced.
    /// </summary>
    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "SalesInvoiceStatus_NotInvoiced_Name", Description = "SalesInvoiceStatus_NotInvoiced_Description")]
    NotInvoiced = 0,

    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "SalesInvoiceStatus_PartiallyInvoiced_Name", Description = "SalesInvoiceStatus_PartiallyInvoiced_Description")]
    PartiallyInvoiced = 1,

    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "SalesInvoiceStatus_CompletelyInvoiced_Name", Description = "SalesInvoiceStatus_CompletelyInvoiced_Description")]
    CompletelyInvoiced = 2
}
