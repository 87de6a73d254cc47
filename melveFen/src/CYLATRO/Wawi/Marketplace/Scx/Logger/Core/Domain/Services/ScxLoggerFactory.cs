using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using prireTec;

namespace CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Domain.Services
{
    /// <summary>
    /// Opens each SCX sync run's log as a new session of the SCX log in the logged-in database.
    /// </summary>
    public class ScxLoggerFactory : IScxLoggerFactory
    {
        public IScxLogger Create()
        {
            return new ScxLogger(new ScxLogbuchTarget(DB.DatabaseConnection));
        }
    }
}
