using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;

/// <summary>
/// Represents the types of insurance provided by DHL.
/// </summary>
public enum DhlInsuranceTypes
{
    /// <summary>
    /// Represents no insurance type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlInsuranceTypes_None_Text")]
    None = 0,

    /// <summary>
    /// Represents insurance up to 2500.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlInsuranceTypes_UpTo2500_Text")]
    UpTo2500 = 1,

    /// <summary>
    /// Represents insurance up to 25000.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlInsuranceTypes_UpTo25000_Text")]
    UpTo25000 = 2,
}
