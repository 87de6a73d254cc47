using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;

/// <summary>
/// The feature flags of the cloud connection.
/// </summary>
public static class WawiCloudConnectFeatures
{
    /// <summary>Calls go to the beta cloud.</summary>
    public static readonly FeatureFlag BetaCloud = new FeatureFlag(nameof(BetaCloud));

    /// <summary>The second version of the cloud connection (machine-to-machine token).</summary>
    public static readonly FeatureFlag CloudConnectedV2 = new FeatureFlag(nameof(CloudConnectedV2));
}
