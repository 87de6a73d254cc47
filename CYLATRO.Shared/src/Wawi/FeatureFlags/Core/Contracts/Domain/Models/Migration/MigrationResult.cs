namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration
{
    /// <summary>
    /// The outcome of a feature migration.
    /// </summary>
    public sealed class MigrationResult
    {
        private MigrationResult(bool success)
        {
            Success = success;
        }

        public static MigrationResult Successful { get; } = new MigrationResult(true);

        public bool Success { get; }
    }
}
