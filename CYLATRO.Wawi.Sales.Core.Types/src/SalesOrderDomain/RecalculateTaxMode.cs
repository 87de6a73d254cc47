using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CYLATRO.Wawi.Sales.Core.Types.SalesOrderDomain;

/// <summary>
/// Labels used in GUI to switch between NoRecalculation, KeepNetPrices and KeepGrossPrices in context of recalculation of tax(mode).
/// </summary>
public enum RecalculateTaxMode
{
    /// <summary>
    /// The explicit numeric values are what gets stored and transmitted, so renumbering or reusing
    /// one changes the meaning of existing data.
    /// </summary>
    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "RecalculateTaxMode_NoRecalculation_Name", Description = "RecalculateTaxMode_NoRecalculation_Description")]
    NoRecalculation = 0,

    /// <summary>
    /// Keeps net prices fixed and derives gross prices from the new tax.
    /// </summary>
    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "RecalculateTaxMode_KeepNetPrices_Name", Description = "RecalculateTaxMode_KeepNetPrices_Description")]
    KeepNetPrices = 1,

    /// <summary>
    /// Keeps gross prices fixed and derives net prices from the new tax.
    /// </summary>
    [EnumMember]
    [Display(ResourceType = typeof(SalesCoreTypesResources), Name = "RecalculateTaxMode_KeepGrossPrices_Name", Description = "RecalculateTaxMode_KeepGrossPrices_Description")]
    KeepGrossPrices = 2
}
