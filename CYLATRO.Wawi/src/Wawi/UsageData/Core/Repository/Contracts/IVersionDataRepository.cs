using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.UsageData.Core.Repository.Contracts
{
    /// <summary>
    /// What the usage data of the installed version read from the database.
    /// </summary>
    public interface IVersionDataRepository
    {
        Task<IList<WartungChannelsEntity>> GetChannelsAsync(IDatabaseConnection session);

        Task<IList<cylatroOptions>> GetSettings(IDatabaseConnection session);
    }
}
