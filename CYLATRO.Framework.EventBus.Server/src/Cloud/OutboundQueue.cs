/*
 * Keeps CloudEvents that are waiting to be sent as one JSON file per entry in a directory, so
 * pending events live on disk rather than in memory. Enqueueing wraps the event's structured-mode
 * JSON in an entry and writes it to a temp file, then moves that file over the target. Readers
 * list files that match the "obq-" prefix. Dequeuing only reads a batch and leaves the files in
 * place, so an entry stays queued until delivery or removal deletes it; a reported failure
 * rewrites it with a higher retry count. One single-permit semaphore serializes all file work
 * within an instance, and tracing spans and metrics are recorded around enqueue and dequeue.
 */
using System.Diagnostics;
using CloudNative.CloudEvents;
using CloudNative.CloudEvents.SystemTextJson;
using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace CYLATRO.Framework.EventBus.Server.Cloud;

public sealed class OutboundQueue : IOutboundQueue, IDisposable
{
    #region Fields

    private readonly ILogger<OutboundQueue> _logger;
    private readonly string _storageDirectory;
    /// <summary>
    /// One permit means at most one of this instance's operations touches the directory at a time.
    /// SemaphoreSlim is not reentrant, which is why WriteEntryAsync takes a lockHeld flag for
    /// callers that already hold it. It coordinates only within this object, not between processes
    /// or other instances sharing the directory.
    /// </summary>
    private readonly SemaphoreSlim _fileLock = new(1, 1);
    private readonly CloudMetrics _metrics;
    private bool _disposed;

    #endregion

    #region Constructor

    public OutboundQueue(ILogger<OutboundQueue> logger, string storageDirectory, CloudMetrics metrics)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _storageDirectory = storageDirectory ?? throw new ArgumentNullException(nameof(storageDirectory));
        _metrics = metrics ?? throw new ArgumentNullException(nameof(metrics));
        // Creating the directory here lets the listing methods call Directory.GetFiles without
        // checking that it exists first; the call does nothing when the directory is already
        // there.
        Directory.CreateDirectory(_storageDirectory);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Atomically writes an entry to disk using a temporary file and move operation
    /// </summary>
    private async Task WriteEntryAsync(OutboundQueueEntry entry, CancellationToken cancellationToken, bool lockHeld = false)
    {
        var filePath = GetFilePath(entry.Id);
        // The temp file sits beside its target, so the move stays within one directory and one
        // filesystem.
        var tempFilePath = filePath + ".tmp";

        // MarkAsFailedInternalAsync already holds _fileLock when it calls here and passes lockHeld
        // true. Waiting again on the non-reentrant semaphore would block that call forever.
        if (!lockHeld)
        {
            await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        }
        // The entry is serialized with Newtonsoft.Json and written whole to the temp file. Only
        // the finished file is then moved over the target with overwrite enabled. Readers
        // therefore see the old content or the new content, never a partial file, and this is also
        // how MarkAsFailedAsync replaces an existing entry.
        try
        {
            // Ensure directory exists
            if (!Directory.Exists(_storageDirectory))
            {
                // Recreates the directory if it was deleted after construction, so the write does
                // not fail on a missing path.
                Directory.CreateDirectory(_storageDirectory);
                _logger.LogInformation("Created outbound queue directory: {Directory}", _storageDirectory);
            }

            // Serialize entry
            var json = JsonConvert.SerializeObject(entry, Formatting.Indented);

            // Write to temporary file
            await File.WriteAllTextAsync(tempFilePath, json, System.Text.Encoding.UTF8, cancellationToken)
                .ConfigureAwait(false);

            // Atomic rename - on same filesystem this is atomic
            File.Move(tempFilePath, filePath, true);
        }
        finally
        {
            // The lock is released here only if this call took it; with lockHeld, the caller's own
            // finally releases it.
            if (!lockHeld)
            {
                _fileLock.Release();
            }

            // Clean up temp file if it still exists
            if (File.Exists(tempFilePath))
            {
                // The temp file is still present here only when the write or the move threw.
                // Deleting it keeps stray files from piling up, and any delete error is dropped so
                // it cannot replace the exception already propagating.
                try
                {
                    File.Delete(tempFilePath);
                }
                catch
                {
                    // Ignore cleanup errors
                }
            }
        }
    }

    /// <summary>
    /// Reads and deserializes an entry from a file
    /// </summary>
    private async Task<OutboundQueueEntry?> ReadEntryAsync(string filePath, CancellationToken cancellationToken)
    {
        // Cancellation passes through to the caller. Any other failure, such as a missing or
        // locked file or malformed JSON, is logged and becomes null, so one bad file does not
        // abort a batch. A file holding the JSON literal null also yields null.
        try
        {
            var json = await File.ReadAllTextAsync(filePath, System.Text.Encoding.UTF8, cancellationToken)
                .ConfigureAwait(false);
            return JsonConvert.DeserializeObject<OutboundQueueEntry>(json);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _logger.LogError(ex, "Failed to deserialize outbound queue entry from file: {File}", filePath);
            return null;
        }
    }

    /// <summary>
    /// Reads an entry safely, returning null if deserialization fails
    /// </summary>
    private async Task<OutboundQueueEntry?> ReadFileSafeAsync(string filePath, CancellationToken cancellationToken)
    {
        try
        {
            // ReadEntryAsync already turns non-cancellation errors into null, so this result
            // normally passes straight through; the catch only logs, under a different message,
            // anything that still escapes.
            var entry = await ReadEntryAsync(filePath, cancellationToken).ConfigureAwait(false);
            return entry;
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _logger.LogError(ex, "Failed to read outbound queue entry from file: {File}", filePath);
            return null;
        }
    }

    /// <summary>
    /// Gets the file path for an entry ID
    /// </summary>
    private string GetFilePath(string entryId)
    {
        // Entry IDs become file names unchanged, so ID "obq-X" maps to "obq-X.json" inside the
        // storage directory.
        return Path.Combine(_storageDirectory, $"{entryId}.json");
    }

    /// <summary>
    /// Adds a CloudEvent to the outbound queue
    /// </summary>
    public async Task<string> EnqueueAsync(CloudEvent cloudEvent, CancellationToken cancellationToken = default)
    {
        using var activity = CloudTracing.ActivitySource.StartActivity("cloud.event.enqueue", ActivityKind.Internal);
        var stopwatch = Stopwatch.StartNew();
        // The null check comes after the span starts but before the try. A null event therefore
        // throws without marking the span failed or recording an enqueue duration.
        ArgumentNullException.ThrowIfNull(cloudEvent);

        try
        {
            // Add CloudEvent tags to span
            activity?.SetTag("cloud.event.id", cloudEvent.Id);
            activity?.SetTag("cloud.event.type", cloudEvent.Type);

            // Generate unique entry ID
            var entryId = $"obq-{DateTimeOffset.UtcNow:yyyyMMddHHmmss}-{Guid.NewGuid():N}";

            // The ID is "obq-", a 14-digit UTC timestamp to the second, "-", and a 32-hex-digit
            // GUID. The prefix is what the listings match, and sorting by name follows enqueue
            // order by the second; entries from the same second sort by their random GUID part.
            // The event is stored as its structured-mode CloudEvents JSON text, decoded from
            // UTF-8, beside copies of its id, type and source, with missing values stored as empty
            // strings.
            var entry = new OutboundQueueEntry
            {
                Id = entryId,
                CloudEventId = cloudEvent.Id ?? string.Empty,
                EventType = cloudEvent.Type ?? string.Empty,
                Source = cloudEvent.Source?.ToString() ?? string.Empty,
                SerializedEvent = System.Text.Encoding.UTF8.GetString(new JsonEventFormatter().EncodeStructuredModeMessage(cloudEvent, out _).Span),
                EnqueuedAt = DateTimeOffset.UtcNow,
                RetryCount = 0,
                LastAttemptAt = null,
                LastError = null
            };

            // The entry is on disk before any success metric or log records it. A failed write
            // only adds to the duration histogram and then rethrows.
            await WriteEntryAsync(entry, cancellationToken).ConfigureAwait(false);

            _metrics.IncrementEventsEnqueued();
            activity?.SetStatus(ActivityStatusCode.Ok);

            stopwatch.Stop();
            _metrics.RecordEnqueueDuration(stopwatch.Elapsed.TotalMilliseconds);

            _logger.LogDebug("Enqueued CloudEvent {EventId} to outbound queue with ID {EntryId}",
                cloudEvent.Id, entryId);

            // Callers pass this ID to MarkAsDeliveredAsync, MarkAsFailedAsync or RemoveAsync.
            return entryId;
        }
        catch (Exception ex)
        {
            // Failed enqueues still record their duration, then the original exception is rethrown
            // unchanged.
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            stopwatch.Stop();
            _metrics.RecordEnqueueDuration(stopwatch.Elapsed.TotalMilliseconds);
            throw;
        }
    }

    /// <summary>
    /// Retrieves a batch of entries from the outbound queue
    /// </summary>
    public Task<IEnumerable<OutboundQueueEntry>> DequeueAsync(int batchSize, CancellationToken cancellationToken = default)
    {
        // Validation sits in this non-async wrapper, so a bad size throws at the call itself
        // rather than inside the returned task. The other public wrappers with Internal
        // counterparts split the work the same way.
        if (batchSize <= 0)
        {
            throw new ArgumentException("Batch size must be greater than zero.", nameof(batchSize));
        }
        
        return DequeueInternalAsync(batchSize, cancellationToken);
    }

    private async Task<IEnumerable<OutboundQueueEntry>> DequeueInternalAsync(int batchSize, CancellationToken cancellationToken)
    {
        using var activity = CloudTracing.ActivitySource.StartActivity("cloud.event.dequeue", ActivityKind.Internal);

        var entries = new List<OutboundQueueEntry>();

        await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // The paths sort together because they share the directory prefix. With the
            // fixed-width timestamp in each name, the oldest files by second come first. Take
            // stops at batchSize, so 7 files with batchSize 5 yield the 5 earliest names.
            var files = Directory.GetFiles(_storageDirectory, "obq-*.json")
                .OrderBy(f => f) // Chronological order by filename
                .Take(batchSize)
                .ToArray();
            
            activity?.SetTag("queue.batch_size", batchSize);
            activity?.SetTag("queue.files_found", files.Length);

            // Files are only read, never deleted or marked, so the same entries come back on the
            // next call until they are delivered or removed, and each return increments the
            // dequeued metric again. Unreadable files are skipped, so the result can be shorter
            // than batchSize even when more files exist.
            foreach (var file in files)
            {
                var entry = await ReadFileSafeAsync(file, cancellationToken).ConfigureAwait(false);
                if (entry is not null)
                {
                    entries.Add(entry);
                    _metrics.IncrementEventsDequeued();
                }
            }

            activity?.SetTag("queue.dequeued_count", entries.Count);
            activity?.SetStatus(ActivityStatusCode.Ok);
        }
        catch (Exception ex)
        {
            // Errors from listing, or cancellation, mark the span failed and propagate, while the
            // finally still frees the lock.
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            throw;
        }
        finally
        {
            _fileLock.Release();
        }

        return entries;
    }

    /// <summary>
    /// Marks an entry as delivered and removes it from the queue
    /// </summary>
    public Task<bool> MarkAsDeliveredAsync(string entryId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(entryId))
        {
            throw new ArgumentException("Entry ID cannot be null or empty.", nameof(entryId));
        }
        
        return MarkAsDeliveredInternalAsync(entryId, cancellationToken);
    }

    private async Task<bool> MarkAsDeliveredInternalAsync(string entryId, CancellationToken cancellationToken)
    {
        var filePath = GetFilePath(entryId);

        // The existence check runs before taking the lock, so an unknown ID returns false without
        // waiting. File.Delete does not throw for a file that vanished in between, so that case
        // still returns true.
        if (!File.Exists(filePath))
        {
            return false;
        }

        await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            File.Delete(filePath);

            // Metrics already incremented when event was enqueued
            _logger.LogDebug(
                "Marked entry {EntryId} as delivered and removed from outbound queue", entryId);

            // true means the file was deleted. Delete errors such as access denied are logged and
            // reported as false rather than thrown.
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to remove delivered entry: {EntryId}", entryId);
            return false;
        }
        finally
        {
            _fileLock.Release();
        }
    }

    /// <summary>
    /// Marks an entry as failed and updates retry count
    /// </summary>
    public Task<bool> MarkAsFailedAsync(string entryId, Exception? exception = null, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(entryId))
        {
            throw new ArgumentException("Entry ID cannot be null or empty.", nameof(entryId));
        }
        
        return MarkAsFailedInternalAsync(entryId, exception, cancellationToken);
    }

    private async Task<bool> MarkAsFailedInternalAsync(string entryId, Exception? exception, CancellationToken cancellationToken)
    {
        var filePath = GetFilePath(entryId);

        // A missing file is logged as a warning here, whereas delivery and removal return false
        // silently.
        if (!File.Exists(filePath))
        {
            _logger.LogWarning("Outbound queue entry not found for retry: {EntryId}", entryId);
            return false;
        }

        await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Reading, changing and rewriting all happen under one hold of the lock, so no other
            // operation can run between reading the retry count and writing it back.
            var entry = await ReadEntryAsync(filePath, cancellationToken).ConfigureAwait(false);
            if (entry is null)
            {
                return false;
            }

            // Update retry count and timestamps
            entry.RetryCount++;
            // For example, RetryCount 2 becomes 3 and the attempt time is set to now. LastError is
            // replaced each time and becomes null when no exception is passed.
            entry.LastAttemptAt = DateTimeOffset.UtcNow;
            entry.LastError = exception?.Message;

            // Write to temp file and atomically move to prevent corruption
            await WriteEntryAsync(entry, cancellationToken, lockHeld: true).ConfigureAwait(false);

            _logger.LogDebug(
                "Marked entry {EntryId} as failed (CloudEvent: {EventId}, Attempt: {Attempt})",
                entryId, entry.CloudEventId, entry.RetryCount);

            return true;
        }
        catch (Exception ex)
        {
            // Any failure in reading or writing, including cancellation during the rewrite, is
            // logged and returns false. Only cancellation while waiting for the lock throws.
            _logger.LogError(ex, "Failed to update retry count for entry: {EntryId}", entryId);
            return false;
        }
        finally
        {
            _fileLock.Release();
        }
    }

    /// <summary>
    /// Retrieves all entries ordered by enqueue time
    /// </summary>
    public async Task<IEnumerable<OutboundQueueEntry>> GetAllAsync(CancellationToken cancellationToken = default)
    {
        var entries = new List<OutboundQueueEntry>();

        await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // GetFiles returns files unsorted. Sorting happens after the lock is released, by the
            // EnqueuedAt stored in each entry rather than by file name.
            var files = Directory.GetFiles(_storageDirectory, "obq-*.json");

            foreach (var file in files)
            {
                var entry = await ReadFileSafeAsync(file, cancellationToken).ConfigureAwait(false);
                if (entry is not null)
                {
                    entries.Add(entry);
                }
            }
        }
        finally
        {
            _fileLock.Release();
        }

        // OrderBy is deferred, but it runs over the list already filled, so enumerating the result
        // touches no files.
        return entries.OrderBy(e => e.EnqueuedAt);
    }

    /// <summary>
    /// Gets entries that have exceeded retry limits or are too old
    /// </summary>
    public async Task<IEnumerable<OutboundQueueEntry>> GetExpiredEntriesAsync(int maxRetryCount, TimeSpan maxAge, CancellationToken cancellationToken = default)
    {
        var allEntries = await GetAllAsync(cancellationToken).ConfigureAwait(false);
        // now is taken once, so every entry is compared against the same instant.
        var now = DateTimeOffset.UtcNow;

        // An entry qualifies if either limit is reached. With maxRetryCount 5 and maxAge one hour,
        // an entry with RetryCount 5 qualifies, and so does one with RetryCount 0 enqueued 90
        // minutes ago. Entries are only selected here; deleting them takes a separate RemoveAsync
        // call per ID.
        return allEntries.Where(e => e.RetryCount >= maxRetryCount || now - e.EnqueuedAt >= maxAge);
    }

    /// <summary>
    /// Removes an entry permanently (for dead letter handling)
    /// </summary>
    public Task<bool> RemoveAsync(string entryId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(entryId))
        {
            throw new ArgumentException("Entry ID cannot be null or empty.", nameof(entryId));
        }
        
        return RemoveInternalAsync(entryId, cancellationToken);
    }

    private async Task<bool> RemoveInternalAsync(string entryId, CancellationToken cancellationToken)
    {
        var filePath = GetFilePath(entryId);

        if (!File.Exists(filePath))
        {
            return false;
        }

        await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // This follows the same check-then-delete under the lock and the same true/false
            // result as MarkAsDeliveredInternalAsync, but logs at Information level.
            File.Delete(filePath);

            _logger.LogInformation("Removed outbound queue entry: {EntryId}", entryId);
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to remove outbound queue entry: {EntryId}", entryId);
            return false;
        }
        finally
        {
            _fileLock.Release();
        }
    }

    /// <summary>
    /// Gets the current queue size
    /// </summary>
    public async Task<int> GetSizeAsync(CancellationToken cancellationToken = default)
    {
        await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            var files = Directory.GetFiles(_storageDirectory, "obq-*.json");
            var size = files.Length;
            // Counting also pushes the size to the queue-size metric, so that gauge changes only
            // when this method runs.
            _metrics.SetQueueSize(size);
            return size;
        }
        finally
        {
            _fileLock.Release();
        }
    }

    /// <summary>
    /// Clears all entries from the queue (use with caution)
    /// </summary>
    public async Task<int> ClearAsync(CancellationToken cancellationToken = default)
    {
        await _fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            var files = Directory.GetFiles(_storageDirectory, "obq-*.json");
            // The count is taken before deleting, so it includes files whose deletion failed and
            // that remain on disk.
            var count = files.Length;

            foreach (var file in files)
            {
                try
                {
                    // Each delete has its own catch, so one failing file does not stop the rest.
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to delete outbound queue file: {File}", file);
                }
            }

            _logger.LogInformation("Cleared {Count} outbound queue entries", count);
            return count;
        }
        finally
        {
            _fileLock.Release();
        }
    }

    #endregion

    #region Disposable

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        // The flag makes a second Dispose do nothing. After disposal, any method that waits on the
        // semaphore gets ObjectDisposedException from it.
        _fileLock.Dispose();
        _disposed = true;
    }

    #endregion
}
