/*
 * Defines the tracking states a parcel can have, each paired with a localized display name. Every
 * member's DisplayAttribute names a static resource property through nameof and sets ResourceType,
 * so DisplayAttribute.GetName looks up that property's text for the current UI culture. Because of
 * nameof, renaming a resource property breaks the build instead of showing a wrong label at
 * runtime. The underlying integers are set explicitly, so reordering the members leaves their
 * values unchanged.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Versandverwaltung.Resources;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Enums
{
    public enum TrackingStatus
    {
        /// <summary>
        /// Generated is the member with value 0, so default(TrackingStatus) and an uninitialized
        /// field of this type yield it.
        /// </summary>
        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_Generated_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        Generated = 0,

        /// <summary>
        /// From here to Delivered the values step by 10 (10, 20, 30, 40, 50), which leaves unused
        /// integers between neighbouring states.
        /// </summary>
        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_StartParcelCenter_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        StartParcelCenter = 10,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_OnTheRoad_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        OnTheRoad = 20,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_DestinationParcelCenter_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        DestinationParcelCenter = 30,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_DeliveryCar_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        DeliveryCar = 40,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_Delivered_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        Delivered = 50,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_Info_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        Info = 60,

        /// <summary>
        /// Problem, ManuallySolved, Undefined and Deregistered step by 100 (100 to 400), so as
        /// integers they compare above every state from Generated through Info.
        /// </summary>
        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_Problem_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        Problem = 100,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_ManuallySolved_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        ManuallySolved = 200,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_Undefined_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        Undefined = 300,

        [Display(Name = nameof(CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_TrackingStatus_Deregistered_Display_Text),
            ResourceType = typeof(CYLATROTrackAndTraceResources))]
        Deregistered = 400,
    }
}
