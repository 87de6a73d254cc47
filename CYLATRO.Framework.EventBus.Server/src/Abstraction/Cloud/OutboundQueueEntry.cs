/*
 * Holds one queued CloudEvent as serialized text beside its id, type and source, with the enqueue
 * time, and with the retry count, last attempt and last error used for retries.
 */
namespace CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

/// <summary>One queued event, stored as a JSON file by the outbound queue.</summary>
public sealed class OutboundQueueEntry
{
    public string Id { get; set; } = string.Empty;

    public string CloudEventId { get; set; } = string.Empty;

    public string EventType { get; set; } = string.Empty;

    public string Source { get; set; } = string.Empty;

    public string SerializedEvent { get; set; } = string.Empty;

    public DateTimeOffset EnqueuedAt { get; set; }

    public int RetryCount { get; set; }

    /// <summary>
    /// Null on a new entry.
    /// </summary>
    public DateTimeOffset? LastAttemptAt { get; set; }

    public string? LastError { get; set; }
}
