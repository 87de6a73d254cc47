/*
 * Lists the supported track-and-trace carriers, each with a localized display name from the public
 * resources.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Wawi.TrackAndTrace.Configuration.Contract.Properties;

namespace CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;

/// <summary>
/// Members start at 1, so the default value 0 names no carrier; TrackAndTraceConfiguration marks a
/// missing provider with null instead.
/// </summary>
public enum TrackAndTraceProvider
{
    [Display(ResourceType = typeof(TrackAndTracePublicResources), Name = nameof(TrackAndTracePublicResources.TrackAndTraceProvider_DHL_DisplayText))]
    DHL = 1,

    [Display(ResourceType = typeof(TrackAndTracePublicResources), Name = nameof(TrackAndTracePublicResources.TrackAndTraceProvider_DPD_DisplayText))]
    DPD = 2,

    [Display(ResourceType = typeof(TrackAndTracePublicResources), Name = nameof(TrackAndTracePublicResources.TrackAndTraceProvider_GLS_DisplayText))]
    GLS = 3
}
