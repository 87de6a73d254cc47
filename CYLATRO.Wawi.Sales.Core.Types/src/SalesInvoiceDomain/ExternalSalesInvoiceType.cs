/*
 * Lists the external invoice options with implicit values 0, 1 and 2. Each Display attribute names
 * localized Name and Description keys in SalesCoreTypesResources, and EnumMember opts the member
 * into data-contract serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesInvoiceDomain;

public enum ExternalSalesInvoiceType
{
    /// <summary>
    /// None, value 0, is what an unset field holds.
    /// </summary>
    [Display(Name = "ExternalSalesInvoiceType_None_Name",
        Description = "ExternalSalesInvoiceType_None_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] None,

    [Display(Name = "ExternalSalesInvoiceType_NoInvoiceNoOutput_Name",
        Description = "ExternalSalesInvoiceType_NoInvoiceNoOutput_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] NoInvoiceNoOutput,

    [Display(Name = "ExternalSalesInvoiceType_NoInvoice_Name",
        Description = "ExternalSalesInvoiceType_NoInvoice_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] NoInvoice,
}
