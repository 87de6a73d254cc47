namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration
{
    /// <summary>
    /// Whether a feature can be switched off now.
    /// </summary>
    public sealed class DowngradeInformation
    {
        private DowngradeInformation(bool isPossible)
        {
            IsPossible = isPossible;
        }

        public static DowngradeInformation Possible { get; } = new DowngradeInformation(true);

        public bool IsPossible { get; }
    }
}
