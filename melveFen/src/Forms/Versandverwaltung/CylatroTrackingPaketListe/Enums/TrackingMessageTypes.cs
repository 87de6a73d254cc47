/*
 * Enumerates tracking message types with resource-based display names and explicit values rising
 * in declared order, from Info (10) to Fatal (100).
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Versandverwaltung.Resources;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Enums;

/// <summary>
/// No member is 0, so default(TrackingMessageTypes) or an unset field holds a value matching none
/// of the names.
/// </summary>
public enum TrackingMessageTypes
{
    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_TrackingMessageTypes_Info_Display_Text")]
    Info = 10,
    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_TrackingMessageTypes_Warning_Display_Text")]
    Warning = 20,
    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_TrackingMessageTypes_Error_Display_Text")]
    Error = 50,
    [Display(ResourceType = typeof(CYLATROTrackAndTraceResources), Name = "CylatroTrackAndTrace_Versandverwaltung_TrackingMessageTypes_Fatal_Display_Text")]
    Fatal = 100,
}
