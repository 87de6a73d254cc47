/*
 * Builds database settings from the configured connection strings, taking the program's own
 * account from the connection named below.
 */
using Microsoft.Extensions.Configuration;

namespace CYLATRO.Framework.Database;

/// <summary>Reads the database settings from the configuration's "ConnectionStrings" section.</summary>
public sealed class ConfigurationDatabaseSettingsProvider : IDatabaseSettingsProvider
{
    /// <summary>
    /// Name of the connection string that holds the program's own account; SessionRepository
    /// connects with it as well.
    /// </summary>
    public const string OwnConnectionName = "CYLATRO.MessageBroker";

    private readonly IConfiguration _configuration;

    public ConfigurationDatabaseSettingsProvider(IConfiguration configuration)
    {
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
    }

    public Task<DatabaseSettings> GetAsync(CancellationToken cancellationToken = default)
    {
        // Entries without a value are dropped, and the dictionary is rebuilt on every call.
        var connectionStrings = _configuration.GetSection("ConnectionStrings").GetChildren()
            .Where(c => c.Value != null)
            .ToDictionary(c => c.Key, c => c.Value!);
        return Task.FromResult(new DatabaseSettings(connectionStrings, OwnConnectionName));
    }
}
