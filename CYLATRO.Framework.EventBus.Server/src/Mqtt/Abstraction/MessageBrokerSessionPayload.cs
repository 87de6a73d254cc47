namespace CYLATRO.Framework.EventBus.Mqtt.Abstraction;

/// <summary>What a broker session publishes about itself; stored as JSON in the session's CustomPayload.</summary>
public sealed class MessageBrokerSessionPayload
{
    public Uri? ConnectionUri { get; set; }

    public string? Version { get; set; }

    public int ActiveConnections { get; set; }

    public long TotalMessagesProcessed { get; set; }
}
