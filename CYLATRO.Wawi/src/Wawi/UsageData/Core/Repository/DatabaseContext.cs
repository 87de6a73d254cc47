using System;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Wawi.UsageData.Core.Repository.Contracts;

namespace CYLATRO.Wawi.UsageData.Core.Repository
{
    /// <summary>
    /// The usage data's database: each session is a connection of its own from the data layer's factory
    /// (<see cref="DbConnectionManager.Current"/>) to the logged-in database.
    /// </summary>
    public class DatabaseContext : IDatabaseContext
    {
        public IVersionDataRepository VersionDataRepository { get; } = new VersionDataRepository();

        public async Task ExectueAsync(Func<IDatabaseContext, IDatabaseConnection, Task> action)
        {
            using (IDatabaseConnection session = DbConnectionManager.Current.GetDatabaseConnection())
            {
                await action(this, session).ConfigureAwait(false);
            }
        }
    }
}
