/*
 * Lists the item description choices with explicit values 0 to 2, each labelled through Name and
 * Description keys in SalesCoreTypesResources.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

public enum ItemDescriptionType
{
    /// <summary>
    /// None is 0, so an unset field reads as None. Its keys carry the SalesOrder prefix, though the
    /// type name does not.
    /// </summary>
    [Display(Name = "SalesOrderItemDescriptionType_None_Name",
        Description = "SalesOrderItemDescriptionType_None_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] None = 0,

    [Display(Name = "SalesOrderItemDescriptionType_Brief_Name",
        Description = "SalesOrderItemDescriptionType_Brief_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] Brief = 1,

    [Display(Name = "SalesOrderItemDescriptionType_Long_Name",
        Description = "SalesOrderItemDescriptionType_Long_Description", ResourceType = typeof(SalesCoreTypesResources))]
    [EnumMember] Long = 2,
}
