using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLExpress.Enums;

/// <summary>
/// Represents the types of DHL Express services available for shipping.
/// </summary>
public enum DhlExpressTypes
{
    /// <summary>
    /// Represents the "Nine" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_Nine_Text")]
    Nine = 0,

    /// <summary>
    /// Represents the "Ten" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_Ten_Text")]
    Ten = 1,

    /// <summary>
    /// Represents the "Twelve" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_Twelve_Text")]
    Twelve = 2,

    /// <summary>
    /// Represents the "Early" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_Early_Text")]
    Early = 4,

    /// <summary>
    /// Represents the "Evening" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_Evening_Text")]
    Evening = 5,

    /// <summary>
    /// Represents the "Saturday" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_Saturday_Text")]
    Saturday = 6,

    /// <summary>
    /// Represents the "Sunday" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_Sunday_Text")]
    Sunday = 7,

    /// <summary>
    /// Represents the "OnTime" service type.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_DhlExpressTypes_OnTime_Text")]
    OnTime = 8,
}
