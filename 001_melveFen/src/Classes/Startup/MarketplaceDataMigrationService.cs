// Stand-in: the marketplaces' data migration at start-up; no file says which data it migrates, so it migrates none.
using CYLATRO.Wawi.Sync.Contracts;

namespace melveFen.Classes.Startup
{
    /// <summary>
    /// The marketplaces' data migration that the start-up hook <c>MarketplaceDataMigrationHook</c> runs at login.
    /// </summary>
    public class MarketplaceDataMigrationService : IMarketplaceDataMigrationService
    {
        // Stand-in: no file names the data to migrate, so nothing is migrated.
        public void Run()
        {
        }
    }
}
