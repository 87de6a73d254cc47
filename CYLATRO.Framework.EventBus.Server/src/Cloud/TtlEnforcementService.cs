/*
 * Periodically moves outbound queue entries that are too old or out of retries into the
 * dead-letter queue. ExecuteAsync runs a timed loop that waits one CheckInterval before each
 * check. CheckAndEnforceTtlAsync asks the outbound queue which entries qualify.
 * MoveExpiredEntryToDeadLetterAsync decodes each entry as a CloudEvent, dead-letters it with a
 * reason and then removes it from the outbound queue. Errors are caught per entry and per check,
 * so one bad entry or a failed query does not stop later checks.
 */
namespace CYLATRO.Framework.EventBus.Server.Cloud;

using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

/// <summary>
/// Background service that enforces TTL limits on queued events.
/// </summary>
public class TtlEnforcementService : BackgroundService
{
    private readonly ILogger<TtlEnforcementService> _logger;
    /// <summary>
    /// Read once at construction from IOptions.Value, so these settings are fixed for the life of
    /// the service.
    /// </summary>
    private readonly TtlEnforcementOptions _options;
    private readonly IOutboundQueue _outboundQueue;
    private readonly IDeadLetterQueue _deadLetterQueue;

    /// <summary>
    /// Initializes a new instance of the <see cref="TtlEnforcementService"/> class.
    /// </summary>
    /// <param name="logger">Logger instance.</param>
    /// <param name="options">TTL enforcement options.</param>
    /// <param name="outboundQueue">Outbound queue.</param>
    /// <param name="deadLetterQueue">Dead-letter queue.</param>
    public TtlEnforcementService(
        ILogger<TtlEnforcementService> logger,
        IOptions<TtlEnforcementOptions> options,
        IOutboundQueue outboundQueue,
        IDeadLetterQueue deadLetterQueue)
    {
        this._logger = logger ?? throw new ArgumentNullException(nameof(logger));
        this._options = options?.Value ?? throw new ArgumentNullException(nameof(options));
        this._outboundQueue = outboundQueue ?? throw new ArgumentNullException(nameof(outboundQueue));
        this._deadLetterQueue = deadLetterQueue ?? throw new ArgumentNullException(nameof(deadLetterQueue));
    }

    /// <inheritdoc />
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        // When disabled the method returns at once and no checks ever run.
        if (!this._options.Enabled)
        {
            this._logger.LogInformation("TTL Enforcement Service is disabled");
            return;
        }

        this._logger.LogInformation(
            "TTL Enforcement Service started with MaxEventAge: {MaxEventAge}, CheckInterval: {CheckInterval}",
            this._options.MaxEventAge,
            this._options.CheckInterval);

        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                // The delay comes first, so with the default five-minute interval the first check
                // runs five minutes after start. Cancelling the token ends the delay with
                // OperationCanceledException, which the catch below turns into a loop exit.
                await Task.Delay(this._options.CheckInterval, stoppingToken).ConfigureAwait(false);
                await this.CheckAndEnforceTtlAsync(stoppingToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                break;
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error during TTL enforcement check");
                // Waits 30 seconds after an unexpected error before the next full interval, to
                // avoid retrying at once.
                await Task.Delay(TimeSpan.FromSeconds(30), stoppingToken).ConfigureAwait(false);
            }
        }

        this._logger.LogInformation("TTL Enforcement Service stopped");
    }

    private async Task CheckAndEnforceTtlAsync(CancellationToken cancellationToken)
    {
        this._logger.LogDebug("Running TTL enforcement check...");

        try
        {
            // Which entries count as expired is decided by the queue from these two limits; this
            // service only acts on the result.
            var expiredEntries = await this._outboundQueue.GetExpiredEntriesAsync(
                this._options.MaxRetryCount,
                this._options.MaxEventAge,
                cancellationToken).ConfigureAwait(false);

            // Materialized once so the emptiness check, the count and the loop all use the same
            // snapshot.
            var expiredList = expiredEntries.ToList();

            if (!expiredList.Any())
            {
                this._logger.LogDebug("No expired events found in outbound queue");
                return;
            }

            this._logger.LogInformation("Found {Count} expired events in outbound queue", expiredList.Count);

            foreach (var entry in expiredList)
            {
                // Each entry has its own try, so one failing entry is logged and the rest are
                // still processed.
                try
                {
                    await this.MoveExpiredEntryToDeadLetterAsync(entry, cancellationToken).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, "Failed to process expired entry {EntryId}", entry.Id);
                }
            }

            // The count is the number of entries found, which includes any that failed to move.
            this._logger.LogInformation("TTL enforcement completed. Processed {Count} expired events", expiredList.Count);
        }
        catch (Exception ex)
        {
            this._logger.LogError(ex, "Error during TTL enforcement check");
        }
    }

    private async Task MoveExpiredEntryToDeadLetterAsync(OutboundQueueEntry entry, CancellationToken cancellationToken)
    {
        // The stored text is read as UTF-8 and decoded as a structured-mode JSON CloudEvent.
        var cloudEvent = new CloudNative.CloudEvents.SystemTextJson.JsonEventFormatter().DecodeStructuredModeMessage(System.Text.Encoding.UTF8.GetBytes(entry.SerializedEvent), null, null);

        // An entry that does not decode is left in the outbound queue and will be found again on
        // the next check.
        if (cloudEvent == null)
        {
            this._logger.LogError("Failed to deserialize CloudEvent for entry {EntryId}", entry.Id);
            return;
        }

        // Exhausted retries take precedence over age; with MaxRetryCount 3, RetryCount 3 gives
        // "Target-Unreachable" and RetryCount 1 gives "TTL-Expired".
        string reason = entry.RetryCount >= this._options.MaxRetryCount 
            ? "Target-Unreachable" 
            : "TTL-Expired";

        // The exception is only built to carry the detail text, not thrown; with invariant culture
        // a 24-hour MaxEventAge renders as "1.00:00:00".
        Exception reasonDetails = entry.RetryCount >= this._options.MaxRetryCount
            ? new Exception(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Max retry count ({0}) exceeded", this._options.MaxRetryCount))
            : new Exception(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Event exceeded TTL ({0})", this._options.MaxEventAge));

        // Adding to the dead-letter queue comes before removal, so if the add throws, the entry
        // stays in the outbound queue for the next check.
        await this._deadLetterQueue.AddAsync(cloudEvent, reason, reasonDetails, cancellationToken).ConfigureAwait(false);

        await this._outboundQueue.RemoveAsync(entry.Id, cancellationToken).ConfigureAwait(false);

        // The logged age is measured at this moment from EnqueuedAt, not at the time the entry was
        // selected.
        this._logger.LogWarning(
            "Moved event {EventId} to dead-letter queue. Reason: {Reason}, Age: {Age}, Retries: {Retries}",
            entry.CloudEventId,
            reason,
            DateTimeOffset.UtcNow - entry.EnqueuedAt,
            entry.RetryCount);
    }
}
