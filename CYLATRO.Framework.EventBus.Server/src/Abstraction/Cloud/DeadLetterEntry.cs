/*
 * Holds one event that could not be forwarded: its CloudEvent id, type, source and serialized
 * text, the reason and exception message, and when it was queued. LastRetryAt stays null until a
 * retry time is set.
 */
namespace CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

/// <summary>One dead-lettered event, stored as a JSON file by the dead letter queue.</summary>
public sealed class DeadLetterEntry
{
    public string Id { get; set; } = string.Empty;

    public string CloudEventId { get; set; } = string.Empty;

    public string EventType { get; set; } = string.Empty;

    public string Source { get; set; } = string.Empty;

    public string SerializedEvent { get; set; } = string.Empty;

    public string Reason { get; set; } = string.Empty;

    public string? ExceptionMessage { get; set; }

    public DateTimeOffset EnqueuedAt { get; set; }

    public int RetryCount { get; set; }

    public DateTimeOffset? LastRetryAt { get; set; }
}
