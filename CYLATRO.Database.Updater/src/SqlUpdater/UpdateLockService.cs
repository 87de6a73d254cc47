using System;
using System.Globalization;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Database.SqlUpdater.Abstraction;
using prireTec;

namespace CYLATRO.Framework.Database.SqlUpdater
{
    /// <summary>
    /// The update lock of a database: the option 'UpdateGestartet' in dbo.tOptions, with machine and time. The updater
    /// clears a lock left by a failed update before it starts.
    /// </summary>
    public class UpdateLockService : IUpdateLockService
    {
        public Task AcquireAsync()
        {
            using (IDatabaseConnection connection = DB.DatabaseConnection())
            {
                connection.ExecuteNonQuery("INSERT INTO dbo.tOptions (cKey, cValue) VALUES ('UpdateGestartet', @cValue)",
                    new { cValue = string.Format(CultureInfo.InvariantCulture, "{0};{1:yyyy-MM-dd HH:mm:ss}", Environment.MachineName, DateTime.Now) });
            }

            return Task.CompletedTask;
        }

        public Task ReleaseAsync()
        {
            using (IDatabaseConnection connection = DB.DatabaseConnection())
            {
                connection.ExecuteNonQuery("DELETE FROM dbo.tOptions WHERE cKey = 'UpdateGestartet'");
            }

            return Task.CompletedTask;
        }
    }
}
