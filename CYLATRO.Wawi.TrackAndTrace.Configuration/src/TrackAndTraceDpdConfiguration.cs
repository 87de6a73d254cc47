/*
 * Holds settings used only for DPD: an optional DelisId string.
 */
namespace CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;

public class TrackAndTraceDpdConfiguration
{
    public string? DelisId
    {
        get;
        set;
    }
}
