/*
 * Lists the two endorsement choices for DHL GKV API 4, each captioned through a resource key.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// Return is 0 and is the default for an unset field. The numbers 0 and 1 match those of Immediate
/// and Abandonment in the API 3 enum.
/// </summary>
public enum EndorsementType
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_EndorsementType_Return_Text")]
    Return = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_EndorsementType_Abandon_Text")]
    Abandon = 1,
}
