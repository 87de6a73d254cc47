using System.Threading.Tasks;
using CYLATRO.Database.SqlUpdater.Abstraction.Domain;
using CYLATRO.Database.Updater;

namespace CYLATRO.Database.SqlUpdater.Abstraction.Services
{
    /// <summary>
    /// Brings the database of the current connection to the context's target version: the scripts of each version
    /// above its own, then the inline tasks of that version. Errors go into the context's UpdateInfo.
    /// </summary>
    public interface IDatabaseUpdateService
    {
        /// <returns>True when every script and task ran.</returns>
        Task<bool> ExecuteUpdateAsync(UpdaterConfiguration configuration, UpdateContext context);
    }
}
