namespace CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;

/// <summary>One row of the session table (see SessionManagement/MessageBrokerSession.sql).</summary>
public sealed class MessageBrokerSession
{
    /// <summary>Given by the database when the session is created.</summary>
    public int SessionKey { get; set; }

    public Guid ApplicationId { get; set; }

    public string Hostname { get; set; } = string.Empty;

    public int ProcessId { get; set; }

    public Guid? TenantId { get; set; }

    public DateTimeOffset StartTime { get; set; }

    public DateTimeOffset LastHeartbeat { get; set; }

    public DateTimeOffset? SessionInvalidated { get; set; }

    public string? CustomPayload { get; set; }

    /// <summary>A session runs until it is invalidated.</summary>
    public bool IsRunning => SessionInvalidated is null;
}
