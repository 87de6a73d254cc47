namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration
{
    /// <summary>
    /// How far a feature migration has come.
    /// </summary>
    public sealed class ProgressInfo
    {
    }
}
