namespace CYLATRO.Framework.Database;

/// <summary>The database this program works with.</summary>
public interface IDatabaseSettingsProvider
{
    Task<DatabaseSettings> GetAsync(CancellationToken cancellationToken = default);
}
