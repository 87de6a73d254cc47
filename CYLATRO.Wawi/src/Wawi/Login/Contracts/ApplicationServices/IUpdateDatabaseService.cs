using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Login.Contracts.ApplicationServices
{
    /// <summary>
    /// The database update and the restore of a backup, as the login offers them.
    /// </summary>
    public interface IUpdateDatabaseService
    {
        /// <summary>Opens the update dialog; true when the update succeeded.</summary>
        Task<bool> StartUpdaterAsync(CancellationToken cancellationToken = default);

        /// <summary>Opens the restore dialog for <paramref name="dbName"/> with the backup <paramref name="backupPath"/>; true when something was restored.</summary>
        Task<bool> RestoreDatabaseAsync(string dbName, string backupPath, CancellationToken cancellationToken);
    }
}
