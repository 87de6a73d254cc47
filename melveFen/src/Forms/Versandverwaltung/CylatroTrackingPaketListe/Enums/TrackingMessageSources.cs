/*
 * Enumerates tracking message sources with fixed integer values and display names read from
 * resource keys.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Versandverwaltung.Resources;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Enums;

/// <summary>
/// QuadeDor is 0, so default(TrackingMessageSources) and an unset field of this type yield it.
/// </summary>
public enum TrackingMessageSources
{
    /// <summary>
    /// The Display Name is a resource key in CYLATROTrackAndTraceResources.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_TrackingMessageSources_QuadeDor_Display_Text")]
    QuadeDor = 0,
    /// <summary>
    /// Explicit values stay fixed when members are added or reordered; a new member needs an unused
    /// number.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_TrackingMessageSources_CYLATROTracking_Display_Text")]
    CYLATROTracking = 10,
    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_TrackingMessageSources_DHL_Display_Text")]
    DHL = 100,
}
