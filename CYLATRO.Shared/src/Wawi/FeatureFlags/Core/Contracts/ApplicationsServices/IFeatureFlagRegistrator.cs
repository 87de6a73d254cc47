using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices
{
    /// <summary>
    /// Makes a module's feature known to the feature-flag service.
    /// </summary>
    public interface IFeatureFlagRegistrator
    {
        void Register(FeatureFlag featureFlag);
    }
}
