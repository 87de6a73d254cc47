/*
 * Reads the full maintenance channel and settings tables on the caller's session, for the usage
 * data of the installed version.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Wawi.UsageData.Core.Repository.Contracts;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.UsageData.Core.Repository
{
    /// <summary>
    /// Reads the maintenance channels (dbo.tWartungChannels) and the settings (dbo.tOptions) on the session given.
    /// </summary>
    public class VersionDataRepository : IVersionDataRepository
    {
        public Task<IList<WartungChannelsEntity>> GetChannelsAsync(IDatabaseConnection session)
        {
            // The query runs synchronously before the already-completed task is returned. The
            // session stays the caller's to dispose, which DatabaseContext does when its action
            // ends.
            return Task.FromResult(session.Query<WartungChannelsEntity>("SELECT * FROM dbo.tWartungChannels"));
        }

        public Task<IList<cylatroOptions>> GetSettings(IDatabaseConnection session)
        {
            return Task.FromResult(session.Query<cylatroOptions>("SELECT * FROM dbo.tOptions"));
        }
    }
}
