/*
 * Keeps the broker's own session record in a database through SessionRepository, holding an
 * in-memory copy in CurrentSession and the application id in _applicationId. StartSessionAsync
 * must run first: it writes the record and sets both pieces of state, which UpdateHeartbeatAsync,
 * UpdateStatisticsAsync and CloseSessionAsync then read. In each of these methods the repository
 * call comes before the in-memory change, so a failing write leaves the cached session as it was.
 * Cleanup and the two query methods depend only on _applicationId, which outlives
 * CloseSessionAsync, so they keep working after the current session is closed. Most operations
 * open a tracing activity and update SessionMetrics counters.
 */
using CYLATRO.Framework.EventBus.Mqtt.Abstraction;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;
using CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Logging;
using System.Diagnostics;
using System.Text.Json;

namespace CYLATRO.Framework.EventBus.Server.SessionManagement;

/// <summary>
/// Implementation of <see cref="IMessageBrokerSessionManager"/> that manages MessageBroker sessions
/// for the EventBus server, handling session lifecycle (start, heartbeat, close) and timeout cleanup.
/// </summary>
/// <remarks>
/// This manager ensures proper session tracking for the MessageBroker capability:
/// <list type="bullet">
/// <item>
/// <term>Startup</term>
/// <description>Creates a new session with the current hostname and connection URI</description>
/// </item>
/// <item>
/// <term>Runtime</term>
/// <description>Periodic heartbeat updates and statistics tracking</description>
/// </item>
/// <item>
/// <term>Shutdown</term>
/// <description>Gracefully closes the session by setting <c>SessionInvalidated</c> timestamp</description>
/// </item>
/// </list>
/// </remarks>
internal sealed class MessageBrokerSessionManager : IMessageBrokerSessionManager
{
    private readonly SessionRepository _repository;
    private readonly IBrokerModeConfiguration _brokerConfig;
    private readonly ILogger<MessageBrokerSessionManager> _logger;
    private readonly SessionMetrics _metrics;
    /// <summary>
    /// Guid.Empty means no session has been started yet; StartSessionAsync sets it and nothing
    /// resets it, so cleanup and queries keep filtering by the last started application even after
    /// close.
    /// </summary>
    private Guid _applicationId = Guid.Empty;

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageBrokerSessionManager"/> class.
    /// </summary>
    /// <param name="repository">Repository for session database operations.</param>
    /// <param name="brokerConfig">Broker configuration providing the broker mode.</param>
    /// <param name="logger">Logger instance for diagnostic output.</param>
    /// <param name="metrics">Session metrics instance for observability.</param>
    /// <exception cref="ArgumentNullException">
    /// Thrown when any required parameter is <see langword="null"/>.
    /// </exception>
    public MessageBrokerSessionManager(
        SessionRepository repository,
        IBrokerModeConfiguration brokerConfig,
        ILogger<MessageBrokerSessionManager> logger,
        SessionMetrics metrics)
    {
        _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        _brokerConfig = brokerConfig ?? throw new ArgumentNullException(nameof(brokerConfig));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _metrics = metrics ?? throw new ArgumentNullException(nameof(metrics));
    }

    /// <inheritdoc/>
    public MessageBrokerSession? CurrentSession { get; private set; }

    /// <inheritdoc/>
    public bool IsSessionRunning => CurrentSession is { IsRunning: true };

    /// <inheritdoc/>
    public async Task<MessageBrokerSession> StartSessionAsync(
        Guid applicationId,
        MessageBrokerSessionPayload payload,
        CancellationToken cancellationToken = default)
    {
        using var activity = SessionTracing.ActivitySource.StartActivity("session.start", ActivityKind.Internal);

        activity?.SetTag("session.application.id", applicationId.ToString());
        activity?.SetTag("session.hostname", Environment.MachineName);
        activity?.SetTag("session.broker.mode", _brokerConfig.Mode.ToString());

        // Only a cached session whose IsRunning is true blocks a new start; with no cached
        // session, or one that is not running, a new session is created and replaces
        // CurrentSession.
        if (IsSessionRunning)
        {
            activity?.SetStatus(ActivityStatusCode.Error, "Session already running");
            throw new InvalidOperationException("A session is already running.");
        }

        // The record stores the local machine name and process id, independent of the host written
        // into the payload's connection URI.
        var hostname = Environment.MachineName;
        var processId = Process.GetCurrentProcess().Id;

        // StartTime and LastHeartbeat come from two separate DateTimeOffset.Now calls and can
        // differ by a few ticks; the payload is stored as a JSON string that UpdateStatisticsAsync
        // later parses again.
        MessageBrokerSession session = new()
        {
            ApplicationId = applicationId,
            Hostname = hostname,
            ProcessId = processId,
            TenantId = null, // Not used for MessageBroker
            StartTime = DateTimeOffset.Now,
            LastHeartbeat = DateTimeOffset.Now,
            SessionInvalidated = null,
            CustomPayload = JsonSerializer.Serialize(payload)
        };

        // The record is written before CurrentSession and _applicationId are set, so if
        // CreateSessionAsync throws, the manager keeps its previous state and a later start can be
        // tried again.
        await _repository.CreateSessionAsync(session, cancellationToken).ConfigureAwait(false);
        CurrentSession = session;
        _applicationId = applicationId;

        _metrics.IncrementSessionsStarted();
        // The gauge is set to an absolute 1 rather than incremented, matching the single session
        // this manager holds; CloseSessionAsync sets it back to 0.
        _metrics.SetActiveSessions(1);

        activity?.SetTag("session.key", session.SessionKey);
        activity?.SetStatus(ActivityStatusCode.Ok);

        _logger.LogInformation(
            "Started MessageBroker session {SessionKey} for {ApplicationId} on {Hostname} (Mode: {Mode})",
            session.SessionKey, applicationId, hostname, _brokerConfig.Mode);

        return session;
    }

    /// <inheritdoc/>
    public async Task UpdateHeartbeatAsync(CancellationToken cancellationToken = default)
    {
        using var activity = SessionTracing.ActivitySource.StartActivity("session.heartbeat", ActivityKind.Internal);

        // This check only tests for null, not IsSessionRunning, so a cached session that is not
        // running still accepts heartbeats.
        if (CurrentSession is null)
        {
            activity?.SetStatus(ActivityStatusCode.Error, "No session running");
            throw new InvalidOperationException("No session is running.");
        }

        activity?.SetTag("session.key", CurrentSession.SessionKey);

        var now = DateTimeOffset.Now;

        // Database first, cache second: the in-memory LastHeartbeat only advances once the
        // repository has accepted the same timestamp.
        await _repository.UpdateHeartbeatAsync(CurrentSession.SessionKey, now, cancellationToken).ConfigureAwait(false);
        CurrentSession.LastHeartbeat = now;

        _metrics.IncrementHeartbeatsUpdated();

        activity?.SetStatus(ActivityStatusCode.Ok);

        _logger.LogDebug(
            "Updated heartbeat for session {SessionKey}",
            CurrentSession.SessionKey);
    }

    /// <inheritdoc/>
    public async Task UpdateStatisticsAsync(
        int activeConnections,
        long totalMessagesProcessed,
        CancellationToken cancellationToken = default)
    {
        using var activity = SessionTracing.ActivitySource.StartActivity("session.statistics.update", ActivityKind.Internal);

        if (CurrentSession is null)
        {
            activity?.SetStatus(ActivityStatusCode.Error, "No session running");
            throw new InvalidOperationException("No session is running.");
        }

        activity?.SetTag("session.key", CurrentSession.SessionKey);
        activity?.SetTag("session.connections.active", activeConnections);
        activity?.SetTag("session.messages.total", totalMessagesProcessed);

        // Parse current payload
        var payload = !string.IsNullOrEmpty(CurrentSession.CustomPayload)
            ? JsonSerializer.Deserialize<MessageBrokerSessionPayload>(CurrentSession.CustomPayload) ?? new MessageBrokerSessionPayload()
            : new MessageBrokerSessionPayload();

        // Update statistics
        payload.ActiveConnections = activeConnections;
        // Both values replace the previous ones rather than adding to them; calling with 3 and
        // 1200 after 5 and 1000 stores 3 and 1200. If the cached JSON was empty or deserialized to
        // null, a new payload was filled instead, so earlier fields such as ConnectionUri are not
        // in the saved JSON.
        payload.TotalMessagesProcessed = totalMessagesProcessed;

        // Save update
        var updatedPayload = JsonSerializer.Serialize(payload);
        // The cached CustomPayload is only replaced after the repository write succeeds, so a
        // failure leaves the old statistics in memory.
        await _repository.UpdateCustomPayloadAsync(CurrentSession.SessionKey, updatedPayload, cancellationToken).ConfigureAwait(false);
        CurrentSession.CustomPayload = updatedPayload;

        _metrics.IncrementStatisticsUpdated();

        activity?.SetStatus(ActivityStatusCode.Ok);

        _logger.LogDebug(
            "Updated statistics for session {SessionKey}: {Connections} connections, {Messages} messages",
            CurrentSession.SessionKey, activeConnections, totalMessagesProcessed);
    }

    /// <inheritdoc/>
    public async Task CloseSessionAsync(CancellationToken cancellationToken = default)
    {
        using var activity = SessionTracing.ActivitySource.StartActivity("session.close", ActivityKind.Internal);

        // Closing without a session logs a warning and returns instead of throwing, so a second
        // call just logs and does nothing.
        if (CurrentSession is null)
        {
            _logger.LogWarning("No session to close.");
            activity?.SetStatus(ActivityStatusCode.Error, "No session to close");
            return;
        }

        activity?.SetTag("session.key", CurrentSession.SessionKey);

        var now = DateTimeOffset.Now;
        // Duration uses the same now as the invalidation timestamp; a session started at 10:00:00
        // and closed at 10:30:00 records 1800 seconds in the metrics and 1,800,000 ms on the
        // activity.
        var duration = now - CurrentSession.StartTime;

        await _repository.InvalidateSessionAsync(CurrentSession.SessionKey, now, cancellationToken).ConfigureAwait(false);
        CurrentSession.SessionInvalidated = now;

        _metrics.IncrementSessionsClosed();
        _metrics.SetActiveSessions(0);
        _metrics.RecordSessionDuration(duration.TotalSeconds);

        activity?.SetTag("session.duration", duration.TotalMilliseconds);
        activity?.SetStatus(ActivityStatusCode.Ok);

        _logger.LogInformation(
            "Closed MessageBroker session {SessionKey} (Duration: {Duration})",
            CurrentSession.SessionKey, duration);

        // CurrentSession is cleared last because the log line above still reads its SessionKey;
        // _applicationId is kept so cleanup and queries continue to work.
        CurrentSession = null;
    }

    /// <inheritdoc/>
    public async Task<int> CleanupTimedOutSessionsAsync(
        TimeSpan? timeout = null,
        CancellationToken cancellationToken = default)
    {
        using var activity = SessionTracing.ActivitySource.StartActivity("session.cleanup", ActivityKind.Internal);

        // Before any StartSessionAsync this returns 0 with a warning on every call, so each tick
        // of the background cleanup loop that reaches here logs that warning until a session
        // starts.
        if (_applicationId == Guid.Empty)
        {
            _logger.LogWarning("Cannot cleanup sessions: No ApplicationId configured. Start a session first.");
            activity?.SetStatus(ActivityStatusCode.Error, "No ApplicationId configured");
            return 0;
        }

        // A null timeout falls back to five minutes, the same window GetActiveSessionsAsync uses.
        timeout ??= TimeSpan.FromMinutes(5);

        activity?.SetTag("session.application.id", _applicationId.ToString());
        activity?.SetTag("session.cleanup.timeout", timeout.Value.TotalMilliseconds);

        // Which records count as timed out is decided by the repository; this passes the id of the
        // last started session with the timeout and returns the repository's count unchanged.
        var count = await _repository.MarkTimedOutSessionsAsync(_applicationId, timeout.Value, cancellationToken).ConfigureAwait(false);

        if (count > 0)
        {
            _metrics.IncrementSessionsTimedOut(count);

            _logger.LogWarning(
                "Marked {Count} sessions as timed out for ApplicationId {ApplicationId} (no heartbeat for > {Timeout})",
                count, _applicationId, timeout.Value);
        }

        activity?.SetTag("session.cleanup.count", count);
        activity?.SetStatus(ActivityStatusCode.Ok);

        return count;
    }

    /// <inheritdoc/>
    public async Task<IReadOnlyCollection<MessageBrokerSession>> GetActiveSessionsAsync(CancellationToken cancellationToken = default)
    {
        // Returns an empty collection before any session has started instead of querying with
        // Guid.Empty.
        if (_applicationId == Guid.Empty)
        {
            return [];
        }

        // The activity window here is fixed at five minutes and not taken from a parameter, so it
        // only matches cleanup when cleanup also uses five minutes.
        return await _repository.GetActiveSessionsAsync(_applicationId, TimeSpan.FromMinutes(5), cancellationToken).ConfigureAwait(false);
    }

    /// <inheritdoc/>
    public async Task<IReadOnlyCollection<MessageBrokerSession>> GetAllSessionsAsync(CancellationToken cancellationToken = default)
    {
        if (_applicationId == Guid.Empty)
        {
            return [];
        }

        return await _repository.GetAllSessionsAsync(_applicationId, cancellationToken).ConfigureAwait(false);
    }
}
