namespace CYLATRO.Wawi.Sync.Contracts;

/// <summary>
/// Migrates the marketplaces' data at start-up (the start-up hook <c>MarketplaceDataMigrationHook</c>, before the login ends).
/// </summary>
public interface IMarketplaceDataMigrationService
{
    /// <summary>Runs the migration; returns when it is done.</summary>
    void Run();
}
