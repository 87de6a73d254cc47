using System.Diagnostics;

using CloudNative.CloudEvents;
using CloudNative.CloudEvents.SystemTextJson;

using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using CYLATRO.Framework.EventBus.Server.Observability;

using Microsoft.Extensions.Logging;

using Newtonsoft.Json;

namespace CYLATRO.Framework.EventBus.Server.Cloud;

/// <summary>
/// File-based implementation of the dead-letter queue for CloudEvents.
/// Stores serialized CloudEvents with reason and metadata for later analysis and potential retry.
/// </summary>
public sealed class DeadLetterQueue : IDeadLetterQueue, IDisposable
{
    private readonly ILogger<DeadLetterQueue> _logger;
    private readonly string _storageDirectory;
    private readonly SemaphoreSlim _fileLock = new SemaphoreSlim(1, 1);
    private readonly CloudMetrics _metrics;
    private readonly IOutboundQueue _outboundQueue;
    private bool _disposed;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeadLetterQueue"/> class.
    /// </summary>
    /// <param name="logger">The logger instance.</param>
    /// <param name="storageDirectory">The directory path for storing dead-letter entries.</param>
    /// <param name="metrics">The metrics instance for observability.</param>
    /// <param name="outboundQueue">The outbound queue that a retried event goes back to.</param>
    public DeadLetterQueue(
        ILogger<DeadLetterQueue> logger,
        string storageDirectory,
        CloudMetrics metrics,
        IOutboundQueue outboundQueue)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _storageDirectory = storageDirectory ?? throw new ArgumentNullException(nameof(storageDirectory));
        _metrics = metrics ?? throw new ArgumentNullException(nameof(metrics));
        _outboundQueue = outboundQueue ?? throw new ArgumentNullException(nameof(outboundQueue));

        if (!Directory.Exists(_storageDirectory))
        {
            Directory.CreateDirectory(_storageDirectory);
        }
    }

    /// <summary>
    /// Asynchronously writes a dead-letter entry to its file.
    /// </summary>
    /// <param name="entry">The entry to write.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task that represents the asynchronous write operation.</returns>
    private async Task WriteEntryAsync(DeadLetterEntry entry, CancellationToken cancellationToken)
    {
        var filePath = this.GetFilePath(entry.Id);
        var tempPath = $"{filePath}.tmp";

        // All file access goes through this one-slot semaphore, so writes, reads, retries,
        // removals and clears of this instance never overlap. It does not coordinate with other
        // processes that use the same folder.
        await this._fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            if (!Directory.Exists(this._storageDirectory))
            {
                Directory.CreateDirectory(this._storageDirectory);
                this._logger.LogInformation("Created dead-letter queue directory: {Directory}", this._storageDirectory);
            }

            var json = JsonConvert.SerializeObject(entry, Formatting.Indented);

            // The JSON goes to a ".tmp" file first and is then moved over the final name, so a
            // reader never sees a half-written entry. The ".tmp" name does not match "dlq-*.json",
            // so listing skips it.
            await File.WriteAllTextAsync(tempPath, json, System.Text.Encoding.UTF8, cancellationToken).ConfigureAwait(false);
            File.Move(tempPath, filePath, overwrite: true);
        }
        finally
        {
            // The lock is released before the temp file is removed. If the write failed after the
            // temp file was created, the leftover file is deleted here, and any error from that
            // delete is ignored.
            this._fileLock.Release();
            if (File.Exists(tempPath))
            {
                try
                { File.Delete(tempPath); }
                catch
                {
                    /* Best-effort cleanup; suppress exceptions during temp file deletion */
                }
            }
        }
    }

    /// <summary>
    /// Asynchronously reads a dead-letter entry from the specified file path.
    /// </summary>
    /// <param name="filePath">The file path.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task that represents the asynchronous read operation.</returns>
    private async Task<DeadLetterEntry?> ReadEntryAsync(string filePath, CancellationToken cancellationToken)
    {
        try
        {
            // Read and parse failures are logged and turned into null, so one corrupt file does
            // not stop a listing. Cancellation is not caught here and reaches the caller.
            var json = await File.ReadAllTextAsync(filePath, System.Text.Encoding.UTF8, cancellationToken).ConfigureAwait(false);

            return JsonConvert.DeserializeObject<DeadLetterEntry>(json);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            this._logger.LogError(ex, "Failed to deserialize dead-letter entry from file: {File}", filePath);
        }

        return null;
    }

    /// <summary>
    /// Asynchronously reads a dead-letter entry from the specified file path,
    /// handling exceptions other than cancellation by returning null and logging the error.
    /// </summary>
    /// <param name="filePath">The file path.</param>
    /// <param name="cancellationToken">The cancellation token.</param>
    /// <returns>A task that represents the asynchronous read operation.</returns>
    private async Task<DeadLetterEntry?> ReadFileSafeAsync(string filePath, CancellationToken cancellationToken)
    {
        try
        {
            // This is a second guard around ReadEntryAsync, so anything it lets through other than
            // cancellation is also logged and turned into null.
            return await this.ReadEntryAsync(filePath, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            this._logger.LogError(ex, "Failed to read dead-letter entry from file: {File}", filePath);

            return null;
        }
    }

    /// <summary>
    /// Gets the full file path for a dead-letter entry.
    /// </summary>
    /// <param name="entryId">The dead-letter entry ID.</param>
    /// <returns>The full file path.</returns>
    private string GetFilePath(string entryId)
    {
        // The entry ID goes into the path as it is, so it must be a plain file name. IDs made by
        // AddAsync always are.
        return Path.Combine(this._storageDirectory, $"{entryId}.json");
    }

    /// <summary>
    /// Adds a failed CloudEvent to the dead-letter queue.
    /// </summary>
    /// <param name="cloudEvent">The CloudEvent that failed processing.</param>
    /// <param name="reason">The reason why the event could not be processed.</param>
    /// <param name="exception">Optional exception that caused the failure.</param>
    /// <param name="cancellationToken">A cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public Task<string> AddAsync(
        CloudEvent cloudEvent,
        string reason,
        Exception? exception = null,
        CancellationToken cancellationToken = default)
    {
        // The argument checks run before the async part, so bad input throws right away instead of
        // through the returned task.
        ArgumentNullException.ThrowIfNull(cloudEvent);
        if (string.IsNullOrWhiteSpace(reason))
        {
            throw new ArgumentException("Reason cannot be null or empty.", nameof(reason));
        }

        return this.AddInternalAsync(cloudEvent, reason, exception, cancellationToken);
    }

    private async Task<string> AddInternalAsync(
        CloudEvent cloudEvent,
        string reason,
        Exception? exception,
        CancellationToken cancellationToken)
    {
        using var activity = CloudTracing.ActivitySource.StartActivity("cloud.dlq.add", ActivityKind.Internal);
        // Tag values come straight from the event and may be null when the event has no id or
        // type.
        activity?.SetTag("cloud.event.id", cloudEvent.Id);
        activity?.SetTag("cloud.event.type", cloudEvent.Type);
        activity?.SetTag("dlq.reason", reason);

        try
        {
            // The UTC timestamp prefix makes file names sort by enqueue time, and the GUID keeps
            // two entries in the same second apart. Example: "dlq-20240101120000-<32 hex digits>".
            // The "dlq-" prefix must match the "dlq-*.json" pattern used when listing and
            // clearing.
            var entryId = $"dlq-{DateTimeOffset.UtcNow:yyyyMMddHHmmss}-{Guid.NewGuid():N}";
            var entry = new DeadLetterEntry
            {
                Id = entryId,
                CloudEventId = cloudEvent.Id ?? string.Empty,
                EventType = cloudEvent.Type ?? string.Empty,
                Source = cloudEvent.Source?.ToString() ?? string.Empty,
                SerializedEvent = System.Text.Encoding.UTF8.GetString(new JsonEventFormatter().EncodeStructuredModeMessage(cloudEvent, out _).Span),
                Reason = reason,
                ExceptionMessage = exception?.Message,
                EnqueuedAt = DateTimeOffset.UtcNow,
                RetryCount = 0,
                LastRetryAt = null,
            };

            await this.WriteEntryAsync(entry, cancellationToken).ConfigureAwait(false);
            // The added-counter only goes up after the file has been written. If the write throws,
            // the error is recorded on the activity and rethrown to the caller.
            this._metrics.IncrementDlqAdded();
            activity?.SetStatus(ActivityStatusCode.Ok);
            this._logger.LogWarning(
                "Added CloudEvent {EventId} to dead-letter queue with reason: {Reason}",
                cloudEvent.Id,
                reason);

            return entryId;
        }
        catch (Exception ex)
        {
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            throw;
        }
    }

    /// <summary>
    /// Retrieves all dead-letter entries from the queue.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task<IEnumerable<DeadLetterEntry>> GetAllAsync(CancellationToken cancellationToken = default)
    {
        var entries = new List<DeadLetterEntry>();

        await this._fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // The file list is taken while holding the lock, so entries being written or deleted
            // at the same moment are not half seen. Unreadable files are skipped but stay on disk.
            var filePaths = Directory.GetFiles(this._storageDirectory, "dlq-*.json");
            foreach (var filePath in filePaths)
            {
                var entry = await this.ReadFileSafeAsync(filePath, cancellationToken).ConfigureAwait(false);
                if (entry != null)
                {
                    entries.Add(entry);
                }
            }

            // The size gauge is set from the number of entries that read successfully, not from
            // the number of files, and only when a full listing runs.
            this._metrics.SetDlqSize(entries.Count);
        }
        finally
        {
            this._fileLock.Release();
        }

        // Newest entries come first. The sort runs lazily each time the result is enumerated,
        // after the lock has been released.
        return entries.OrderByDescending(e => e.EnqueuedAt);
    }

    /// <summary>
    /// Retrieves dead-letter entries filtered by failure reason.
    /// </summary>
    /// <param name="reason">The failure reason to filter by.</param>
    /// <param name="cancellationToken">A cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task<IEnumerable<DeadLetterEntry>> GetByReasonAsync(
        string reason,
        CancellationToken cancellationToken = default)
    {
        var allEntries = await this.GetAllAsync(cancellationToken).ConfigureAwait(false);

        // Matching ignores case but must otherwise be exact. Every entry is still read from disk
        // before filtering.
        return allEntries.Where(e => string.Equals(e.Reason, reason, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Retries processing of a specific dead-letter entry.
    /// </summary>
    /// <param name="entryId">The dead-letter entry ID.</param>
    /// <param name="cancellationToken">A cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public Task<bool> RetryAsync(string entryId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(entryId))
        {
            throw new ArgumentException("Entry ID cannot be null or empty.", nameof(entryId));
        }

        return this.RetryInternalAsync(entryId, cancellationToken);
    }

    private async Task<bool> RetryInternalAsync(string entryId, CancellationToken cancellationToken)
    {
        using var activity = CloudTracing.ActivitySource.StartActivity("cloud.dlq.retry", ActivityKind.Internal);
        activity?.SetTag("dlq.entry_id", entryId);

        var filePath = this.GetFilePath(entryId);
        // This existence check runs before the lock is taken, so the file can vanish before the
        // read. In that case the read returns null and the method returns false.
        if (!File.Exists(filePath))
        {
            this._logger.LogWarning("Dead-letter entry not found for retry: {EntryId}", entryId);
            activity?.SetStatus(ActivityStatusCode.Error, "Entry not found");

            return false;
        }

        await this._fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            var entry = await this.ReadEntryAsync(filePath, cancellationToken).ConfigureAwait(false);
            if (entry == null)
            {
                activity?.SetStatus(ActivityStatusCode.Error, "Failed to read entry");

                return false;
            }

            activity?.SetTag("cloud.event.id", entry.CloudEventId);
            activity?.SetTag("cloud.retry.count", entry.RetryCount + 1);

            // RetryCount and LastRetryAt are changed only in memory and are used for logging. The
            // file is deleted next, so the new values are never saved.
            entry.RetryCount++;
            entry.LastRetryAt = DateTimeOffset.UtcNow;

            this._logger.LogInformation(
                "Retrying dead-letter entry {EntryId} (CloudEvent: {EventId}, Attempt: {Attempt})",
                entryId,
                entry.CloudEventId,
                entry.RetryCount);

            // The stored event goes back into the outbound queue, from which the connector forwards
            // it again; only then is the entry file deleted.
            var cloudEvent = new JsonEventFormatter().DecodeStructuredModeMessage(System.Text.Encoding.UTF8.GetBytes(entry.SerializedEvent), null, null);
            await this._outboundQueue.EnqueueAsync(cloudEvent, cancellationToken).ConfigureAwait(false);
            File.Delete(filePath);

            this._metrics.IncrementDlqRetried();
            activity?.SetStatus(ActivityStatusCode.Ok);
            this._logger.LogInformation("Successfully retried and removed dead-letter entry: {EntryId}", entryId);

            return true;
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            this._logger.LogError(ex, "Failed to retry dead-letter entry: {EntryId}", entryId);
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);

            return false;
        }
        finally
        {
            this._fileLock.Release();
        }
    }

    /// <summary>
    /// Removes a dead-letter entry without retrying.
    /// </summary>
    /// <param name="entryId">The dead-letter entry ID.</param>
    /// <param name="cancellationToken">A cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public Task<bool> RemoveAsync(string entryId, CancellationToken cancellationToken = default)
    {
        if (string.IsNullOrWhiteSpace(entryId))
        {
            throw new ArgumentException("Entry ID cannot be null or empty.", nameof(entryId));
        }

        return this.RemoveInternalAsync(entryId, cancellationToken);
    }

    private async Task<bool> RemoveInternalAsync(string entryId, CancellationToken cancellationToken)
    {
        var filePath = this.GetFilePath(entryId);
        // An ID with no file returns false without taking the lock or logging anything.
        if (!File.Exists(filePath))
        {
            return false;
        }

        await this._fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            File.Delete(filePath);
            this._logger.LogInformation("Removed dead-letter entry: {EntryId}", entryId);

            return true;
        }
        catch (Exception ex)
        {
            this._logger.LogError(ex, "Failed to remove dead-letter entry: {EntryId}", entryId);

            return false;
        }
        finally
        {
            this._fileLock.Release();
        }
    }

    /// <summary>
    /// Clears all entries from the dead-letter queue.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    public async Task<int> ClearAsync(CancellationToken cancellationToken = default)
    {
        await this._fileLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            var filePaths = Directory.GetFiles(this._storageDirectory, "dlq-*.json");
            // The count is the number of files found, including any that then failed to delete.
            var count = filePaths.Length;

            foreach (var filePath in filePaths)
            {
                try
                {
                    // Each file is deleted on its own, so one failure is logged and the rest still
                    // get cleared.
                    File.Delete(filePath);
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, "Failed to delete dead-letter file: {File}", filePath);
                }
            }

            this._logger.LogInformation("Cleared {Count} dead-letter entries", count);

            return count;
        }
        finally
        {
            this._fileLock.Release();
        }
    }

    /// <summary>
    /// Disposes the dead-letter queue and releases resources.
    /// </summary>
    public void Dispose()
    {
        // Calling Dispose a second time does nothing.
        if (this._disposed)
        {
            return;
        }

        // After disposal the semaphore is unusable, so any later call that waits on it throws.
        this._fileLock.Dispose();

        this._disposed = true;
    }
}
