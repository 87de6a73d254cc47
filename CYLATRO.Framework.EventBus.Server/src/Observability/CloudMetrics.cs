/*
 * Tracks the outbound cloud connector through one meter: counters for publish, queue, dead-letter,
 * TTL and connection outcomes, millisecond histograms for operation durations, and long-valued
 * histograms for queue size and retry counts. Three observable gauges report fields that callers
 * overwrite through the Set methods and that are read back only when metrics are collected. Queue
 * size therefore appears twice: as a distribution of sampled sizes through RecordQueueSize and as
 * the latest value through SetQueueSize. All instruments exist once the constructor returns, so no
 * call order is required afterwards.
 */
using System.Diagnostics.Metrics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides OpenTelemetry metrics for cloud connector operations.
/// Tracks event publishing, queue management, and connection statistics.
/// </summary>
public class CloudMetrics
{
    /// <summary>
    /// Owns every counter, histogram and gauge below, all created from it in the constructor.
    /// </summary>
    private readonly Meter _meter;
    private readonly Counter<long> _eventsPublishedCounter;
    private readonly Counter<long> _eventsFailedCounter;
    private readonly Counter<long> _eventsEnqueuedCounter;
    private readonly Counter<long> _eventsDequeuedCounter;
    private readonly Counter<long> _eventsDroppedCounter;
    private readonly Counter<long> _eventsRetriedCounter;
    private readonly Counter<long> _dlqAddedCounter;
    private readonly Counter<long> _dlqRetriedCounter;
    private readonly Counter<long> _ttlExpiredCounter;
    private readonly Counter<long> _connectionAttemptsCounter;
    private readonly Counter<long> _connectionSuccessCounter;
    private readonly Counter<long> _connectionFailuresCounter;
    private readonly Histogram<double> _publishDuration;
    private readonly Histogram<double> _enqueueDuration;
    private readonly Histogram<double> _connectionDuration;
    /// <summary>
    /// Samples sizes per call and builds a distribution. This differs from _queueSize, which only
    /// keeps the latest value for the gauge.
    /// </summary>
    private readonly Histogram<long> _queueSizeHistogram;
    private readonly Histogram<long> _retryAttemptsHistogram;
    /// <summary>
    /// These three fields back the gauges. Each starts at 0 and changes only through its Set
    /// method, so an untouched gauge reports 0.
    /// </summary>
    private long _queueSize = 0;
    private long _dlqSize = 0;
    private long _connectionStatus = 0;

    public CloudMetrics(IMeterFactory? meterFactory = null)
    {
        // With no factory, a standalone Meter is created under the same name as
        // CloudTracing.ActivitySourceName, which keeps cloud metrics and traces grouped under one
        // name.
        _meter = meterFactory?.Create("CYLATRO.MessageBroker.Cloud") ?? new Meter("CYLATRO.MessageBroker.Cloud");
        _eventsPublishedCounter = _meter.CreateCounter<long>(
            "cloud.events.published.total",
            description: "Total number of events published to cloud");
        _eventsFailedCounter = _meter.CreateCounter<long>(
            "cloud.events.failed.total",
            description: "Total number of failed event publishes");
        _eventsEnqueuedCounter = _meter.CreateCounter<long>(
            "cloud.events.enqueued.total",
            description: "Total number of events enqueued");
        _eventsDequeuedCounter = _meter.CreateCounter<long>(
            "cloud.events.dequeued.total",
            description: "Total number of events dequeued");
        _eventsDroppedCounter = _meter.CreateCounter<long>(
            "cloud.events.dropped.total",
            description: "Total number of events dropped");
        _eventsRetriedCounter = _meter.CreateCounter<long>(
            "cloud.events.retried.total",
            description: "Total number of event retry attempts");
        _dlqAddedCounter = _meter.CreateCounter<long>(
            "cloud.dlq.added.total",
            description: "Total number of events added to dead letter queue");
        _dlqRetriedCounter = _meter.CreateCounter<long>(
            "cloud.dlq.retried.total",
            description: "Total number of DLQ retry attempts");
        _ttlExpiredCounter = _meter.CreateCounter<long>(
            "cloud.ttl.expired.total",
            description: "Total number of events expired due to TTL");
        _connectionAttemptsCounter = _meter.CreateCounter<long>(
            "cloud.connection.attempts.total",
            description: "Total number of cloud connection attempts");
        _connectionSuccessCounter = _meter.CreateCounter<long>(
            "cloud.connection.success.total",
            description: "Total number of successful cloud connections");
        _connectionFailuresCounter = _meter.CreateCounter<long>(
            "cloud.connection.failures.total",
            description: "Total number of cloud connection failures");
        // The three duration histograms declare "ms", so callers must record milliseconds.
        _publishDuration = _meter.CreateHistogram<double>(
            "cloud.publish.duration",
            unit: "ms",
            description: "Duration of event publish operations");
        _enqueueDuration = _meter.CreateHistogram<double>(
            "cloud.enqueue.duration",
            unit: "ms",
            description: "Duration of enqueue operations");
        _connectionDuration = _meter.CreateHistogram<double>(
            "cloud.connection.duration",
            unit: "ms",
            description: "Duration of connection operations");
        // Unlike the duration histograms, this one and the retry histogram are long-valued and
        // count items or attempts, not time.
        _queueSizeHistogram = _meter.CreateHistogram<long>(
            "cloud.queue.size",
            unit: "items",
            description: "Queue size at time of enqueue/dequeue");
        // Records one value per event. An event that succeeded on its third try would be recorded
        // as 3 once, not as three separate increments.
        _retryAttemptsHistogram = _meter.CreateHistogram<long>(
            "cloud.retry.attempts",
            unit: "count",
            description: "Number of retry attempts per event");
        
        // Each gauge callback reads its field at collection time, so only the value set most
        // recently before a collection is visible.
        _meter.CreateObservableGauge("cloud.queue.current_size",
            () => _queueSize,
            description: "Current size of the outbound queue");
        _meter.CreateObservableGauge("cloud.dlq.current_size",
            () => _dlqSize,
            description: "Current size of the dead letter queue");
        // The description documents 0 and 1, but the gauge reports whatever long
        // SetConnectionStatus last received.
        _meter.CreateObservableGauge("cloud.connection.status",
            () => _connectionStatus,
            description: "Current connection status (0=disconnected, 1=connected)");
    }

    public void IncrementEventsPublished() => _eventsPublishedCounter.Add(1);
    public void IncrementEventsFailed() => _eventsFailedCounter.Add(1);
    public void IncrementEventsEnqueued() => _eventsEnqueuedCounter.Add(1);
    public void IncrementEventsDequeued() => _eventsDequeuedCounter.Add(1);
    /// <summary>
    /// Takes a count so a batch can be reported in one call. IncrementEventsDropped(10) adds 10,
    /// the same as ten calls with the default of 1.
    /// </summary>
    public void IncrementEventsDropped(long count = 1) => _eventsDroppedCounter.Add(count);
    public void IncrementEventsRetried() => _eventsRetriedCounter.Add(1);
    public void IncrementDlqAdded() => _dlqAddedCounter.Add(1);
    public void IncrementDlqRetried() => _dlqRetriedCounter.Add(1);
    /// <summary>
    /// Like the dropped counter, this accepts a batch size, so a sweep that expires 4 events can
    /// add 4 at once.
    /// </summary>
    public void IncrementTtlExpired(long count = 1) => _ttlExpiredCounter.Add(count);
    public void IncrementConnectionAttempts() => _connectionAttemptsCounter.Add(1);
    public void IncrementConnectionSuccess() => _connectionSuccessCounter.Add(1);
    public void IncrementConnectionFailures() => _connectionFailuresCounter.Add(1);
    public void RecordPublishDuration(double durationMs) => _publishDuration.Record(durationMs);
    public void RecordEnqueueDuration(double durationMs) => _enqueueDuration.Record(durationMs);
    public void RecordConnectionDuration(double durationMs) => _connectionDuration.Record(durationMs);
    /// <summary>
    /// Adds one sample to the queue-size distribution without changing the gauge. Callers that want
    /// both must also call SetQueueSize.
    /// </summary>
    public void RecordQueueSize(long size) => _queueSizeHistogram.Record(size);
    public void RecordRetryAttempts(long attempts) => _retryAttemptsHistogram.Record(attempts);
    /// <summary>
    /// Each setter overwrites its gauge field. Setting 7 and then 2 makes the gauge report 2, so
    /// the caller keeps the true count.
    /// </summary>
    public void SetQueueSize(long size) => _queueSize = size;
    public void SetDlqSize(long size) => _dlqSize = size;
    public void SetConnectionStatus(long status) => _connectionStatus = status;
}
