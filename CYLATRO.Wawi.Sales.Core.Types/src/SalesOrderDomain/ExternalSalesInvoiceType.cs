/*
 * Uses the same member names, values 0 to 2 and resource keys as the type of the same name in
 * SalesInvoiceDomain, so both show identical labels. They are still distinct types, and converting
 * between them needs a cast.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

/// <summary>
///     Type of external sales invoice.
/// </summary>
public enum ExternalSalesInvoiceType
{
    [Display(Name = "ExternalSalesInvoiceType_None_Name", Description = "ExternalSalesInvoiceType_None_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] None,

    [Display(Name = "ExternalSalesInvoiceType_NoInvoiceNoOutput_Name", Description = "ExternalSalesInvoiceType_NoInvoiceNoOutput_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] NoInvoiceNoOutput,

    [Display(Name = "ExternalSalesInvoiceType_NoInvoice_Name", Description = "ExternalSalesInvoiceType_NoInvoice_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] NoInvoice
}
