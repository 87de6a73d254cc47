/*
 * Keeps broker session rows in SQL Server with plain statements, one new connection per call.
 * Every method goes through ConnectAsync, which reads the settings again and connects on the
 * program's own connection string. Writes then run through ExecuteAsync and reads through
 * QueryAsync, and the using disposes the connection before the result returns. Cut-offs for
 * timeouts and activity come from the local clock: with a two-minute timeout at 12:00, a running
 * session last seen at 11:57 is invalidated and one seen at 11:59 stays active.
 */
using CYLATRO.Database;
using CYLATRO.Framework.Database;
using CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;

namespace CYLATRO.Framework.EventBus.Server.SessionManagement;

/// <summary>
/// The broker sessions in the table MessageBroker.tSession of the database named by the connection string
/// "CYLATRO.MessageBroker" (schema: MessageBrokerSession.sql beside this file), each call on a connection of its own.
/// </summary>
internal sealed class SessionRepository
{
    /// <summary>
    /// The column list shared by both SELECTs; its names equal the properties of
    /// MessageBrokerSession.
    /// </summary>
    private const string Columns = "SessionKey, ApplicationId, Hostname, ProcessId, TenantId, StartTime, LastHeartbeat, SessionInvalidated, CustomPayload";

    private readonly IDatabaseSettingsProvider _databaseSettingsProvider;
    /// <summary>
    /// Called once per operation, and the caller's using disposes each connection it returns.
    /// </summary>
    private readonly Func<string, IDatabaseConnection> _connect;

    /// <param name="databaseSettingsProvider">Gives the connection string.</param>
    /// <param name="connect">Makes a connection on a connection string.</param>
    public SessionRepository(IDatabaseSettingsProvider databaseSettingsProvider, Func<string, IDatabaseConnection> connect)
    {
        _databaseSettingsProvider = databaseSettingsProvider ?? throw new ArgumentNullException(nameof(databaseSettingsProvider));
        _connect = connect ?? throw new ArgumentNullException(nameof(connect));
    }

    /// <summary>
    /// Inserts the session and writes the key that the database generates, read back through OUTPUT
    /// INSERTED.SessionKey, into the passed object. The object's own SessionKey value is never
    /// sent.
    /// </summary>
    public async Task CreateSessionAsync(MessageBrokerSession session, CancellationToken cancellationToken)
    {
        using var connection = await ConnectAsync(cancellationToken).ConfigureAwait(false);
        session.SessionKey = connection.ExecuteScalar<int>(
            "INSERT INTO MessageBroker.tSession (ApplicationId, Hostname, ProcessId, TenantId, StartTime, LastHeartbeat, SessionInvalidated, CustomPayload) " +
            "OUTPUT INSERTED.SessionKey VALUES (@ApplicationId, @Hostname, @ProcessId, @TenantId, @StartTime, @LastHeartbeat, @SessionInvalidated, @CustomPayload)",
            new { session.ApplicationId, session.Hostname, session.ProcessId, session.TenantId, session.StartTime, session.LastHeartbeat, session.SessionInvalidated, session.CustomPayload });
    }

    /// <summary>
    /// Sets one session's heartbeat; a key with no row changes nothing, and the count is dropped.
    /// </summary>
    public Task UpdateHeartbeatAsync(int sessionKey, DateTimeOffset heartbeat, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET LastHeartbeat = @Heartbeat WHERE SessionKey = @SessionKey",
                        new { Heartbeat = heartbeat, SessionKey = sessionKey }, cancellationToken);

    /// <summary>
    /// Overwrites the whole CustomPayload text of one session.
    /// </summary>
    public Task UpdateCustomPayloadAsync(int sessionKey, string customPayload, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET CustomPayload = @CustomPayload WHERE SessionKey = @SessionKey",
                        new { CustomPayload = customPayload, SessionKey = sessionKey }, cancellationToken);

    /// <summary>
    /// Marks a session as ended; when read back, IsRunning is then false, and the timeout and
    /// active queries skip it.
    /// </summary>
    public Task InvalidateSessionAsync(int sessionKey, DateTimeOffset invalidated, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET SessionInvalidated = @Invalidated WHERE SessionKey = @SessionKey",
                        new { Invalidated = invalidated, SessionKey = sessionKey }, cancellationToken);

    /// <summary>Invalidates the running sessions of the application whose last heartbeat is older than the timeout.</summary>
    public Task<int> MarkTimedOutSessionsAsync(Guid applicationId, TimeSpan timeout, CancellationToken cancellationToken)
        => ExecuteAsync("UPDATE MessageBroker.tSession SET SessionInvalidated = @Now " +
                        "WHERE ApplicationId = @ApplicationId AND SessionInvalidated IS NULL AND LastHeartbeat < @Oldest",
                        new { Now = DateTimeOffset.Now, ApplicationId = applicationId, Oldest = DateTimeOffset.Now - timeout }, cancellationToken);

    /// <summary>The running sessions of the application with a heartbeat within the given age.</summary>
    public Task<IReadOnlyCollection<MessageBrokerSession>> GetActiveSessionsAsync(Guid applicationId, TimeSpan maxHeartbeatAge, CancellationToken cancellationToken)
        => QueryAsync($"SELECT {Columns} FROM MessageBroker.tSession WHERE ApplicationId = @ApplicationId AND SessionInvalidated IS NULL AND LastHeartbeat >= @Oldest",
                      new { ApplicationId = applicationId, Oldest = DateTimeOffset.Now - maxHeartbeatAge }, cancellationToken);

    /// <summary>
    /// Returns all of the application's sessions, the invalidated ones included.
    /// </summary>
    public Task<IReadOnlyCollection<MessageBrokerSession>> GetAllSessionsAsync(Guid applicationId, CancellationToken cancellationToken)
        => QueryAsync($"SELECT {Columns} FROM MessageBroker.tSession WHERE ApplicationId = @ApplicationId",
                      new { ApplicationId = applicationId }, cancellationToken);

    /// <summary>
    /// Fetches the settings anew on each call. A missing own connection string becomes an empty
    /// string that is still handed to the factory.
    /// </summary>
    private async Task<IDatabaseConnection> ConnectAsync(CancellationToken cancellationToken)
    {
        var settings = await _databaseSettingsProvider.GetAsync(cancellationToken).ConfigureAwait(false);
        return _connect(settings.GetConnectionString(ConfigurationDatabaseSettingsProvider.OwnConnectionName) ?? string.Empty);
    }

    /// <summary>
    /// Runs one statement on its own connection and returns ExecuteNonQuery's count. The update
    /// methods expose only a plain Task, while MarkTimedOutSessionsAsync passes the count on.
    /// </summary>
    private async Task<int> ExecuteAsync(string sql, object parameters, CancellationToken cancellationToken)
    {
        using var connection = await ConnectAsync(cancellationToken).ConfigureAwait(false);
        return connection.ExecuteNonQuery(sql, parameters);
    }

    /// <summary>
    /// ToList reads all rows before the using disposes the connection, so the caller never reads
    /// from a closed connection.
    /// </summary>
    private async Task<IReadOnlyCollection<MessageBrokerSession>> QueryAsync(string sql, object parameters, CancellationToken cancellationToken)
    {
        using var connection = await ConnectAsync(cancellationToken).ConfigureAwait(false);
        return connection.Query<MessageBrokerSession>(sql, parameters).ToList();
    }
}
