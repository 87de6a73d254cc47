using System.Diagnostics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides <see cref="ActivitySource"/> and tags for session management tracing.
/// </summary>
public static class SessionTracing
{
    /// <summary>
    /// The name of the activity source for session management.
    /// </summary>
    public const string ActivitySourceName = "CYLATRO.MessageBroker.SessionManagement";
    /// <summary>
    /// The version of the activity source.
    /// </summary>
    public const string ActivitySourceVersion = "1.0.0";
    /// <summary>
    /// The activity source instance for session management tracing.
    /// </summary>
    public static readonly ActivitySource ActivitySource = new ActivitySource(
        ActivitySourceName, ActivitySourceVersion);
    /// <summary>
    /// The activity name for session start.
    /// </summary>
    public const string SessionStart = "session.start";
    /// <summary>
    /// The activity name for session stop.
    /// </summary>
    public const string SessionStop = "session.stop";
    /// <summary>
    /// The activity name for session close.
    /// </summary>
    public const string SessionClose = "session.close";
    /// <summary>
    /// The activity name for session heartbeat.
    /// </summary>
    public const string SessionHeartbeat = "session.heartbeat";
    /// <summary>
    /// The activity name for session statistics update.
    /// </summary>
    public const string SessionStatisticsUpdate = "session.statistics.update";
    /// <summary>
    /// The activity name for session cleanup.
    /// </summary>
    public const string SessionCleanup = "session.cleanup";
    /// <summary>
    /// The activity name for session lookup.
    /// </summary>
    public const string SessionLookup = "session.lookup";
    /// <summary>
    /// The activity name for session persistence.
    /// </summary>
    public const string SessionPersist = "session.persist";
    /// <summary>
    /// The activity name for session restoration.
    /// </summary>
    public const string SessionRestore = "session.restore";
    /// <summary>
    /// The tag key for session ID.
    /// </summary>
    public const string TagSessionId = "session.id";
    /// <summary>
    /// The tag key for session key.
    /// </summary>
    public const string TagSessionKey = "session.key";
    /// <summary>
    /// The tag key for application ID.
    /// </summary>
    public const string TagApplicationId = "session.application.id";
    /// <summary>
    /// The tag key for hostname.
    /// </summary>
    public const string TagHostname = "session.hostname";
    /// <summary>
    /// The tag key for broker mode.
    /// </summary>
    public const string TagBrokerMode = "session.broker.mode";
    /// <summary>
    /// The tag key for client ID.
    /// </summary>
    public const string TagClientId = "session.client.id";
    /// <summary>
    /// The tag key for tenant ID.
    /// </summary>
    public const string TagTenantId = "session.tenant.id";
    /// <summary>
    /// The tag key for active connections.
    /// </summary>
    public const string TagActiveConnections = "session.connections.active";
    /// <summary>
    /// The tag key for total messages.
    /// </summary>
    public const string TagTotalMessages = "session.messages.total";
    /// <summary>
    /// The tag key for session duration in seconds.
    /// </summary>
    public const string TagSessionDuration = "session.duration";
    /// <summary>
    /// The tag key for cleanup count.
    /// </summary>
    public const string TagCleanupCount = "session.cleanup.count";
    /// <summary>
    /// The tag key for error codes.
    /// </summary>
    public const string TagErrorCode = "session.error.code";
    /// <summary>
    /// The tag key for error messages.
    /// </summary>
    public const string TagErrorMessage = "session.error.message";
}
