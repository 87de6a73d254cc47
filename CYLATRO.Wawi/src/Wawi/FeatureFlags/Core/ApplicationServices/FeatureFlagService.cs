// Stand-in for the vendor's feature-flag service, which cannot be reached here: the features the modules register are known to no one, and none is switched on.
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;

namespace CYLATRO.Wawi.FeatureFlags.Core.ApplicationServices
{
    public class FeatureFlagService : IFeatureFlagService, IFeatureFlagRegistrator
    {
        public void Register(FeatureFlag featureFlag)
        {
        }

        public bool IsFeatureActivated(FeatureFlag featureFlag)
        {
            return false;
        }
    }
}
