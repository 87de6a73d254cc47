/*
 * Gives an invoice's payment state with implicit values 0 to 3. Each Display attribute names keys
 * whose localized text comes from the matching property of SalesCoreTypesResources, and EnumMember
 * opts the member into data-contract serialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesInvoiceDomain;

public enum SalesInvoicePaymentStatus
{
    /// <summary>
    /// Unpaid is 0, so an unset field reads as unpaid.
    /// </summary>
    [Display(Name = "SalesInvoicePaymentStatus_Unpaid_Name",
        Description = "SalesInvoicePaymentStatus_Unpaid_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] Unpaid,

    [Display(Name = "SalesInvoicePaymentStatus_PartiallyPaid_Name",
        Description = "SalesInvoicePaymentStatus_PartiallyPaid_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] PartiallyPaid,

    [Display(Name = "SalesInvoicePaymentStatus_CompletelyPaid_Name",
        Description = "SalesInvoicePaymentStatus_CompletelyPaid_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] CompletelyPaid,

    /// <summary>
    /// NotDeterminable takes value 3 from its position.
    /// </summary>
    [Display(Name = "SalesInvoicePaymentStatus_NotDeterminable_Name",
        Description = "SalesInvoicePaymentStatus_NotDeterminable_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] NotDeterminable
}
