/*
 * Lists the edit-permission states with explicit values 0 to 2, each labelled through Name and
 * Description keys in SalesCoreTypesResources.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

public enum ReadOnlyType
{
    /// <summary>
    /// ChangesAllowed is 0, so an unset field reads as ChangesAllowed.
    /// </summary>
    [Display(Name = "SalesOrderReadOnlyType_ChangesAllowed_Name",
        Description = "SalesOrderReadOnlyType_ChangesAllowed_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] ChangesAllowed = 0,

    /// <summary>
    /// InvoicedExternally sits between the other two as 1, so a test for value 2 alone does not
    /// match it.
    /// </summary>
    [Display(Name = "SalesOrderReadOnlyType_InvoicedExternally_Name",
        Description = "SalesOrderReadOnlyType_InvoicedExternally_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] InvoicedExternally = 1,

    [Display(Name = "SalesOrderReadOnlyType_ChangesForbidden_Name",
        Description = "SalesOrderReadOnlyType_ChangesForbidden_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] ChangesForbidden = 2
}
