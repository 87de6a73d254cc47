/*
 * Holds one track-and-trace setting per kVersandart, with an optional provider and DPD-specific
 * settings.
 */
namespace CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;

public class TrackAndTraceConfiguration
{
    public int kVersandart
    {
        get;
        set;
    }

    public bool IsEnabled
    {
        get;
        set;
    }

    public TrackAndTraceProvider? TrackAndTraceProviderType
    {
        get;
        set;
    }

    public string? Name
    {
        get;
        set;
    }

    public TrackAndTraceDpdConfiguration DpdConfiguration
    {
        get;
        set;
    }

    /// <summary>
    /// Valid only when enabled and a provider is chosen; Name and DpdConfiguration are not checked.
    /// </summary>
    public bool IsValid => IsEnabled && TrackAndTraceProviderType.HasValue;
}
