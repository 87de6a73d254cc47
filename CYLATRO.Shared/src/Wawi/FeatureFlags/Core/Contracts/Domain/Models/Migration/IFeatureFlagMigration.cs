using System;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration
{
    /// <summary>
    /// What has to change in the stored data when a feature is switched on (upgrade) or off again (downgrade).
    /// </summary>
    public interface IFeatureFlagMigration
    {
        /// <summary>True when the migration reports its progress.</summary>
        bool ReportProgress { get; }

        /// <summary>True when the feature can be switched off again.</summary>
        bool CanDowngrade { get; }

        Task<MigrationResult> ExecuteUpgradeAsync(IProgress<ProgressInfo> progress, CancellationToken cancellationToken = default);

        Task<DowngradeInformation> IsDowngradePossibleAsync(CancellationToken cancellationToken = default);

        Task<MigrationResult> ExecuteDowngradeAsync(IProgress<ProgressInfo> progress, CancellationToken cancellationToken = default);
    }
}
