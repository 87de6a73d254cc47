using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices
{
    /// <summary>
    /// Tells whether a feature is switched on.
    /// </summary>
    public interface IFeatureFlagService
    {
        bool IsFeatureActivated(FeatureFlag featureFlag);
    }
}
