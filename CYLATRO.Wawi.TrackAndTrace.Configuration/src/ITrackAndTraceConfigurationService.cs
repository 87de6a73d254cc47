/*
 * Declares the contract for starting track-and-trace setup, reading its overall state, and looking
 * up a configuration by either of two keys.
 */
using System.Threading.Tasks;

namespace CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;

public interface ITrackAndTraceConfigurationService
{
    void StartConfiguration(bool forceWizard);

    TrackAndTraceConfigurationState GetConfigurationState();

    TrackAndTraceConfiguration GetConfigurationBykVersandArt(int kVersandArt);

    TrackAndTraceConfiguration GetConfigurationBykVersand(int kVersand);

    Task<bool> PerfomOAuthTokenValidationByRefreshAsync();
}
