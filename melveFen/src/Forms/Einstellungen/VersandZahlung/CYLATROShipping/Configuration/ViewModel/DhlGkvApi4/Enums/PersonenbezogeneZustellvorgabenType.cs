/*
 * Lists the recipient-related delivery requirements for DHL GKV API 4, each tied to a resource key
 * for its caption.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

/// <summary>
/// The values 0 to 3 follow declaration order, and IdentCheck, as 0, is the default for an unset
/// field.
/// </summary>
public enum PersonenbezogeneZustellvorgabenType
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_IdentCheckType_IdentCheck_Text")]
    IdentCheck = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_IdentCheckType_Alterssichtpruefung_Text")]
    Alterssichtpruefung = 1,

    /// <summary>
    /// This key and the next one have no _Text suffix, so each must match its resource entry
    /// exactly as written.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_IdentCheckType_PersoenlicheUebergabe")]
    PersoenlicheUebergabe = 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = @"ShippingConfiguration_DhlGkvApi4_IdentCheckType_EmpfaengerUnterschrift")]
    EmpfaengerUnterschrift = 3,
}
