/*
 * Keeps the running-backup mark as a single 'BackupLaeuft' row in dbo.tOptions that holds the
 * run's id. BeginAsync replaces any earlier mark. EndAsync removes the mark only while it still
 * holds its own run's id. ClearAsync removes it whatever it holds. The work is done synchronously,
 * and each returned task is already complete.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Database.SqlUpdater.Abstraction;
using prireTec;

namespace CYLATRO.Framework.Database.SqlUpdater
{
    /// <summary>
    /// The mark of a running backup: the option 'BackupLaeuft' in dbo.tOptions, holding the run's id.
    /// </summary>
    public class BackupRunStateService : IBackupRunStateService
    {
        public Task<BackupRun> BeginAsync()
        {
            var run = new BackupRun(Guid.NewGuid(), DateTime.Now);
            using (IDatabaseConnection connection = DB.DatabaseConnection())
            {
                // Deleting before the insert replaces a mark left by an earlier run that never
                // ended.
                connection.ExecuteNonQuery("DELETE FROM dbo.tOptions WHERE cKey = 'BackupLaeuft'; INSERT INTO dbo.tOptions (cKey, cValue) VALUES ('BackupLaeuft', @cValue)",
                    new { cValue = run.Id.ToString() });
            }

            return Task.FromResult(run);
        }

        public Task EndAsync(BackupRun run)
        {
            using (IDatabaseConnection connection = DB.DatabaseConnection())
            {
                // Matching the id leaves in place a mark written by a later BeginAsync: if run A
                // ends after run B began, B's row stays.
                connection.ExecuteNonQuery("DELETE FROM dbo.tOptions WHERE cKey = 'BackupLaeuft' AND cValue = @cValue", new { cValue = run.Id.ToString() });
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// The connection belongs to the caller and is not disposed here.
        /// </summary>
        public Task ClearAsync(IDatabaseConnection connection)
        {
            connection.ExecuteNonQuery("DELETE FROM dbo.tOptions WHERE cKey = 'BackupLaeuft'");
            return Task.CompletedTask;
        }
    }
}
