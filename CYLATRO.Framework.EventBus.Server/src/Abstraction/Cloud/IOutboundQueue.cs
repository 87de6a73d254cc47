/*
 * Declares the queue of CloudEvents waiting to be forwarded to the cloud, with entries addressed
 * by string ids. Entries are enqueued, taken in batches of a given size, then marked delivered or
 * failed by id. Entries past a retry count or age can be listed and removed, and the queue's size
 * can be counted.
 */
using CloudNative.CloudEvents;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;

/// <summary>Events waiting to be forwarded to the cloud.</summary>
public interface IOutboundQueue
{
    Task<string> EnqueueAsync(CloudEvent cloudEvent, CancellationToken cancellationToken = default);

    Task<IEnumerable<OutboundQueueEntry>> DequeueAsync(int batchSize, CancellationToken cancellationToken = default);

    Task<bool> MarkAsDeliveredAsync(string entryId, CancellationToken cancellationToken = default);

    Task<bool> MarkAsFailedAsync(string entryId, Exception? exception = null, CancellationToken cancellationToken = default);

    Task<IEnumerable<OutboundQueueEntry>> GetExpiredEntriesAsync(int maxRetryCount, TimeSpan maxAge, CancellationToken cancellationToken = default);

    Task<bool> RemoveAsync(string entryId, CancellationToken cancellationToken = default);

    Task<int> GetSizeAsync(CancellationToken cancellationToken = default);
}
