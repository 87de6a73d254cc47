using System.Threading.Tasks;

namespace CYLATRO.Database.SqlUpdater.Abstraction
{
    /// <summary>
    /// Marks in the database that a backup of it is running. A backup taken meanwhile carries the mark, so a database
    /// restored from it has the mark cleared.
    /// </summary>
    public interface IBackupRunStateService
    {
        Task<BackupRun> BeginAsync();

        Task EndAsync(BackupRun run);

        /// <summary>Clears the mark in the database of <paramref name="connection"/>.</summary>
        Task ClearAsync(IDatabaseConnection connection);
    }
}
