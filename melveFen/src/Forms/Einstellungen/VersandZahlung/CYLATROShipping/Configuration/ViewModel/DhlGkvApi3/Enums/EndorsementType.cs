/*
 * Lists the two endorsement choices for DHL GKV API 3, each captioned through a resource key.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

public enum EndorsementType
{
    /// <summary>
    /// Immediate is 0, so an unset field of this type reads as Immediate.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_EndorsementType_Immediate_Text")]
    Immediate = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi3_EndorsementType_Abandonment_Text")]
    Abandonment = 1,
}
