using System;
using System.Threading.Tasks;
using CYLATRO.Database;

namespace CYLATRO.Wawi.UsageData.Core.Repository.Contracts
{
    /// <summary>
    /// The database of the usage data: runs reads in one session (a connection of their own) on the repositories.
    /// </summary>
    public interface IDatabaseContext
    {
        IVersionDataRepository VersionDataRepository { get; }

        /// <summary>
        /// Runs <paramref name="action"/> with this context and a session on the logged-in database, closed when the
        /// action's task ends.
        /// </summary>
        Task ExectueAsync(Func<IDatabaseContext, IDatabaseConnection, Task> action);
    }
}
