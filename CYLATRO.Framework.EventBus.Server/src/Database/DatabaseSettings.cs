using Microsoft.Data.SqlClient;

namespace CYLATRO.Framework.Database;

/// <summary>The connection strings of the program, and the account of its own connection.</summary>
public sealed class DatabaseSettings
{
    private readonly IReadOnlyDictionary<string, string> _connectionStrings;
    private readonly string _password;

    /// <param name="connectionStrings">The connection strings by name.</param>
    /// <param name="ownConnectionName">The connection whose account is the program's own.</param>
    public DatabaseSettings(IReadOnlyDictionary<string, string> connectionStrings, string ownConnectionName)
    {
        _connectionStrings = connectionStrings ?? throw new ArgumentNullException(nameof(connectionStrings));
        var builder = new SqlConnectionStringBuilder(GetConnectionString(ownConnectionName) ?? string.Empty);
        UserId = builder.UserID;
        _password = builder.Password;
    }

    public string UserId { get; }

    public string GetPassword() => _password;

    public string? GetConnectionString(string name) => _connectionStrings.TryGetValue(name, out var value) ? value : null;
}
