using CYLATRO.Framework.EventBus.Mqtt.Abstraction;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;

/// <summary>Records the running broker as a session, with heartbeat and clean-up of timed-out sessions.</summary>
public interface IMessageBrokerSessionManager
{
    bool IsSessionRunning { get; }

    Task<MessageBrokerSession> StartSessionAsync(Guid applicationId, MessageBrokerSessionPayload payload, CancellationToken cancellationToken = default);

    Task UpdateHeartbeatAsync(CancellationToken cancellationToken = default);

    Task CloseSessionAsync(CancellationToken cancellationToken = default);

    Task<int> CleanupTimedOutSessionsAsync(TimeSpan? timeout = null, CancellationToken cancellationToken = default);
}
