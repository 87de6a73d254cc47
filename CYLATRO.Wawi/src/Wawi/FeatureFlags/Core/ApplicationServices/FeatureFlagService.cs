// Stand-in for the vendor's feature-flag service, which cannot be reached here: no feature is switched on.
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;

namespace CYLATRO.Wawi.FeatureFlags.Core.ApplicationServices
{
    public class FeatureFlagService : IFeatureFlagService
    {
        public bool IsFeatureActivated(FeatureFlag featureFlag)
        {
            return false;
        }
    }
}
