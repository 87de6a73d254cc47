using CYLATRO.Database.Migration.Core.Abstraction;
using CYLATRO.Database.SqlUpdater.Abstraction;
using CYLATRO.Database.SqlUpdater.Abstraction.Services;
using CYLATRO.Infrastructure.Ioc;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.Database.SqlUpdater
{
    public static class SqlUpdaterTypeRegistrarExtensions
    {
        /// <summary>
        /// Registers the services of the SQL updater: the update of a database by its scripts, its lock, the mark of a
        /// running backup, the known script versions, and the logging that the update dialog writes to.
        /// </summary>
        public static void AddSqlUpdater(this ITypeRegistrar typeRegistrar)
        {
            typeRegistrar.RegisterType<IDatabaseUpdateService, DatabaseUpdateService>();
            typeRegistrar.RegisterType<IUpdateLockService, UpdateLockService>();
            typeRegistrar.RegisterType<IBackupRunStateService, BackupRunStateService>();
            typeRegistrar.RegisterType<IMigrator, Migrator>();
            typeRegistrar.AddLogging();
        }
    }
}
