using CYLATRO.Framework.Database;
using CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Framework.EventBus.Server.SessionManagement;

/// <summary>
/// The broker sessions in the table MessageBroker.tSession of the database named by the connection string
/// "CYLATRO.MessageBroker" (schema: MessageBrokerSession.sql beside this file).
/// </summary>
internal sealed class SessionRepository
{
    private const string Columns = "SessionKey, ApplicationId, Hostname, ProcessId, TenantId, StartTime, LastHeartbeat, SessionInvalidated, CustomPayload";

    private readonly IDatabaseSettingsProvider _databaseSettingsProvider;

    public SessionRepository(IDatabaseSettingsProvider databaseSettingsProvider)
    {
        _databaseSettingsProvider = databaseSettingsProvider ?? throw new ArgumentNullException(nameof(databaseSettingsProvider));
    }

    public async Task CreateSessionAsync(MessageBrokerSession session, CancellationToken cancellationToken)
    {
        session.SessionKey = (int)await ScalarAsync(
            "INSERT INTO MessageBroker.tSession (ApplicationId, Hostname, ProcessId, TenantId, StartTime, LastHeartbeat, SessionInvalidated, CustomPayload) " +
            "OUTPUT INSERTED.SessionKey VALUES (@ApplicationId, @Hostname, @ProcessId, @TenantId, @StartTime, @LastHeartbeat, @SessionInvalidated, @CustomPayload)",
            cancellationToken,
            ("@ApplicationId", session.ApplicationId), ("@Hostname", session.Hostname), ("@ProcessId", session.ProcessId),
            ("@TenantId", session.TenantId), ("@StartTime", session.StartTime), ("@LastHeartbeat", session.LastHeartbeat),
            ("@SessionInvalidated", session.SessionInvalidated), ("@CustomPayload", session.CustomPayload)).ConfigureAwait(false);
    }

    public Task UpdateHeartbeatAsync(int sessionKey, DateTimeOffset heartbeat, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET LastHeartbeat = @Heartbeat WHERE SessionKey = @SessionKey",
                        cancellationToken, ("@Heartbeat", heartbeat), ("@SessionKey", sessionKey));

    public Task UpdateCustomPayloadAsync(int sessionKey, string customPayload, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET CustomPayload = @CustomPayload WHERE SessionKey = @SessionKey",
                        cancellationToken, ("@CustomPayload", customPayload), ("@SessionKey", sessionKey));

    public Task InvalidateSessionAsync(int sessionKey, DateTimeOffset invalidated, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET SessionInvalidated = @Invalidated WHERE SessionKey = @SessionKey",
                        cancellationToken, ("@Invalidated", invalidated), ("@SessionKey", sessionKey));

    /// <summary>Invalidates the running sessions of the application whose last heartbeat is older than the timeout.</summary>
    public Task<int> MarkTimedOutSessionsAsync(Guid applicationId, TimeSpan timeout, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET SessionInvalidated = @Now " +
                        "WHERE ApplicationId = @ApplicationId AND SessionInvalidated IS NULL AND LastHeartbeat < @Oldest",
                        cancellationToken, ("@Now", DateTimeOffset.Now), ("@ApplicationId", applicationId), ("@Oldest", DateTimeOffset.Now - timeout));

    /// <summary>The running sessions of the application with a heartbeat within the given age.</summary>
    public Task<IReadOnlyCollection<MessageBrokerSession>> GetActiveSessionsAsync(Guid applicationId, TimeSpan maxHeartbeatAge, CancellationToken cancellationToken)
        => QueryAsync($"SELECT {Columns} FROM MessageBroker.tSession WHERE ApplicationId = @ApplicationId AND SessionInvalidated IS NULL AND LastHeartbeat >= @Oldest",
                      cancellationToken, ("@ApplicationId", applicationId), ("@Oldest", DateTimeOffset.Now - maxHeartbeatAge));

    public Task<IReadOnlyCollection<MessageBrokerSession>> GetAllSessionsAsync(Guid applicationId, CancellationToken cancellationToken)
        => QueryAsync($"SELECT {Columns} FROM MessageBroker.tSession WHERE ApplicationId = @ApplicationId",
                      cancellationToken, ("@ApplicationId", applicationId));

    private async Task<SqlConnection> OpenAsync(CancellationToken cancellationToken)
    {
        var settings = await _databaseSettingsProvider.GetAsync(cancellationToken).ConfigureAwait(false);
        var connection = new SqlConnection(settings.GetConnectionString(ConfigurationDatabaseSettingsProvider.OwnConnectionName));
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
        return connection;
    }

    private static SqlCommand Command(SqlConnection connection, string sql, (string Name, object? Value)[] parameters)
    {
        var command = new SqlCommand(sql, connection);
        foreach (var (name, value) in parameters)
        {
            command.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }
        return command;
    }

    private async Task<int> ExecuteAsync(string sql, CancellationToken cancellationToken, params (string, object?)[] parameters)
    {
        await using var connection = await OpenAsync(cancellationToken).ConfigureAwait(false);
        await using var command = Command(connection, sql, parameters);
        return await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
    }

    private async Task<object> ScalarAsync(string sql, CancellationToken cancellationToken, params (string, object?)[] parameters)
    {
        await using var connection = await OpenAsync(cancellationToken).ConfigureAwait(false);
        await using var command = Command(connection, sql, parameters);
        return (await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false))!;
    }

    private async Task<IReadOnlyCollection<MessageBrokerSession>> QueryAsync(string sql, CancellationToken cancellationToken, params (string, object?)[] parameters)
    {
        await using var connection = await OpenAsync(cancellationToken).ConfigureAwait(false);
        await using var command = Command(connection, sql, parameters);
        await using var reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false);
        var sessions = new List<MessageBrokerSession>();
        while (await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
        {
            sessions.Add(new MessageBrokerSession
            {
                SessionKey = reader.GetInt32(0),
                ApplicationId = reader.GetGuid(1),
                Hostname = reader.GetString(2),
                ProcessId = reader.GetInt32(3),
                TenantId = reader.IsDBNull(4) ? null : reader.GetGuid(4),
                StartTime = reader.GetDateTimeOffset(5),
                LastHeartbeat = reader.GetDateTimeOffset(6),
                SessionInvalidated = reader.IsDBNull(7) ? null : reader.GetDateTimeOffset(7),
                CustomPayload = reader.IsDBNull(8) ? null : reader.GetString(8)
            });
        }
        return sessions;
    }
}
