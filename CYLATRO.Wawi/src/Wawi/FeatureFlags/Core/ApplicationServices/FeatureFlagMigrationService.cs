using System;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Shared.FeatureFlags;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.Domain.Models.Migration;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Wawi.FeatureFlags.Core.ApplicationServices
{
    /// <summary>
    /// Runs the migrations that the modules register under their feature's name (<see cref="IFeatureFlagMigration" />):
    /// the upgrade once when the feature is switched on, the downgrade when it is switched off after that. Whether a
    /// feature's upgrade is applied is kept with the client's settings (dbo.tSetting, under this class's name).
    /// </summary>
    public class FeatureFlagMigrationService
    {
        private static readonly string Section = typeof(FeatureFlagMigrationService).FullName;

        private readonly IServiceCollection _registrations;

        private readonly IServiceProvider _services;

        public FeatureFlagMigrationService(IServiceCollection registrations, IServiceProvider services)
        {
            _registrations = registrations;
            _services = services;
        }

        /// <summary>
        /// Brings each feature's data in line with its switch; needs the client's database.
        /// </summary>
        public void Run()
        {
            var featureFlags = _services.GetRequiredService<IFeatureFlagService>();
            var connectionFactory = _services.GetRequiredService<Func<IDatabaseConnection>>();
            var features = _registrations.Where(r => r.IsKeyedService && r.ServiceType == typeof(IFeatureFlagMigration))
                .Select(r => r.ServiceKey as string).Where(name => name != null).Distinct().ToList();
            foreach (var feature in features)
            {
                var migration = _services.GetRequiredKeyedService<IFeatureFlagMigration>(feature);
                var switchedOn = featureFlags.IsFeatureActivated(new FeatureFlag(feature));
                using (var connection = connectionFactory())
                {
                    var applied = connection.Query<string>("SELECT cWert FROM dbo.tSetting WHERE cSection = @section AND cName = @name",
                        new { section = Section, name = feature }).FirstOrDefault() == bool.TrueString;
                    var migrated = switchedOn
                        ? !applied && migration.ExecuteUpgradeAsync(null).RunSync().Success
                        : applied && migration.CanDowngrade && migration.IsDowngradePossibleAsync().RunSync().IsPossible
                          && migration.ExecuteDowngradeAsync(null).RunSync().Success;
                    if (migrated)
                    {
                        connection.ExecuteNonQuery(
                            "UPDATE dbo.tSetting SET cWert = @wert WHERE cSection = @section AND cName = @name; " +
                            "IF @@ROWCOUNT = 0 INSERT INTO dbo.tSetting (cSection, cName, cWert) VALUES (@section, @name, @wert)",
                            new { section = Section, name = feature, wert = switchedOn.ToString() });
                    }
                }
            }
        }
    }
}
