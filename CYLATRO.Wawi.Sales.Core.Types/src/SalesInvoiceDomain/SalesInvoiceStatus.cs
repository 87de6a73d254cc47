/*
 * Gives the invoicing progress states with implicit values 0 to 2, each labelled through localized
 * Name and Description keys resolved via SalesCoreTypesResources.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesInvoiceDomain;

public enum SalesInvoiceStatus
{
    /// <summary>
    /// NotInvoiced is 0, so an unset field reads as not invoiced; the order of the members fixes
    /// their numbers.
    /// </summary>
    [Display(Name = "SalesInvoiceStatus_NotInvoiced_Name",
        Description = "SalesInvoiceStatus_NotInvoiced_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] NotInvoiced,

    [Display(Name = "SalesInvoiceStatus_PartiallyInvoiced_Name",
        Description = "SalesInvoiceStatus_PartiallyInvoiced_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] PartiallyInvoiced,

    [Display(Name = "SalesInvoiceStatus_CompletelyInvoiced_Name",
        Description = "SalesInvoiceStatus_CompletelyInvoiced_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] CompletelyInvoiced,
}
