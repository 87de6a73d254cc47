namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices
{
    /// <summary>
    /// Tells which features are switched on.
    /// </summary>
    public interface IFeatureFlagService
    {
        bool IsFeatureActivated(FeatureFlag featureFlag);
    }
}
