using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net.Mime;
using CloudNative.CloudEvents;
using CloudNative.CloudEvents.SystemTextJson;
using CYLATRO.Framework.EventBus.Abstraction;
using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MQTTnet;
using MQTTnet.Protocol;
using Newtonsoft.Json;

namespace CYLATRO.Framework.EventBus.Server.Cloud;

/// <summary>
/// Implementation of cloud connectivity that establishes MQTT connections to a cloud-hosted Event Bus instance.
/// Queues CloudEvents and forwards them to the cloud.
/// </summary>
public sealed class CloudConnector : ICloudConnector, IDisposable
{
    private readonly ILogger<CloudConnector> _logger;
    private readonly CloudConnectorOptions _options;
    private readonly CloudEventFormatter _cloudEventFormatter;
    private readonly IMqttClient _mqttClient;
    private readonly IDeadLetterQueue _deadLetterQueue;
    private readonly IOutboundQueue _outboundQueue;
    private readonly CloudMetrics _metrics;
    private readonly ConcurrentDictionary<string, DateTimeOffset> _processedEvents;
    private readonly SemaphoreSlim _processingLock;
    private readonly CancellationTokenSource _disposeCts;
    private Task? _processingTask;
    private bool _disposed;
    private long _cachedQueueSize;

    /// <summary>
    /// Initializes a new instance of the <see cref="CloudConnector"/> class.
    /// </summary>
    /// <param name="logger">Logger instance.</param>
    /// <param name="options">CloudConnector configuration options.</param>
    /// <param name="deadLetterQueue">Dead-letter queue for failed events.</param>
    /// <param name="outboundQueue">Persistent queue for events awaiting cloud delivery.</param>
    /// <param name="metrics">Metrics instance for observability.</param>
    /// <param name="formatter">CloudEvent formatter.</param>
    public CloudConnector(
        ILogger<CloudConnector> logger,
        IOptions<CloudConnectorOptions> options,
        IDeadLetterQueue deadLetterQueue,
        IOutboundQueue outboundQueue,
        CloudMetrics metrics,
        CloudEventFormatter formatter)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        // Accessing options.Value dereferences options first, so a null options argument throws
        // NullReferenceException rather than ArgumentNullException.
        _options = options.Value ?? throw new ArgumentNullException(nameof(options));
        _deadLetterQueue = deadLetterQueue ?? throw new ArgumentNullException(nameof(deadLetterQueue));
        _outboundQueue = outboundQueue ?? throw new ArgumentNullException(nameof(outboundQueue));
        _metrics = metrics ?? throw new ArgumentNullException(nameof(metrics));
        _cloudEventFormatter = formatter;
        var factory = new MqttClientFactory();
        _mqttClient = factory.CreateMqttClient();
        _processedEvents = new ConcurrentDictionary<string, DateTimeOffset>();
        _processingLock = new SemaphoreSlim(1, 1);
        _disposeCts = new CancellationTokenSource();

        // Set up event handlers
        _mqttClient.ConnectedAsync += OnConnectedAsync;
        // Both handlers only update metrics and logs; they do not reconnect.
        _mqttClient.DisconnectedAsync += OnDisconnectedAsync;
    }

    /// <inheritdoc />
    public bool IsConnected => _mqttClient.IsConnected;

    /// <summary>
    /// Gets the current size of the outbound queue (events waiting to be sent to cloud).
    /// </summary>
    public int QueueSize => (int)Interlocked.Read(ref _cachedQueueSize);

    /// <summary>
    /// Background processor that continuously dequeues and sends events to the cloud.
    /// </summary>
    private async Task ProcessQueueAsync(CancellationToken cancellationToken)
    {
        _logger.LogInformation("CloudConnector queue processing started");

        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                // Update cached queue size periodically
                var queueSize = await _outboundQueue.GetSizeAsync(cancellationToken).ConfigureAwait(false);
                // QueueSize is read from other threads, so the 64-bit cache is written with
                // Interlocked. That keeps reads and writes atomic even on 32-bit platforms.
                Interlocked.Exchange(ref _cachedQueueSize, queueSize);

                // When the queue is empty, the loop polls once per second instead of spinning.
                if (queueSize == 0)
                {
                    await Task.Delay(TimeSpan.FromSeconds(1), cancellationToken).ConfigureAwait(false);
                    continue;
                }

                await ProcessBatchAsync(cancellationToken).ConfigureAwait(false);
                // This short pause between batches keeps a non-empty queue from monopolising the
                // outbound queue store.
                await Task.Delay(TimeSpan.FromMilliseconds(100), cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                break;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in CloudConnector queue processing");
                // If cancellation arrives during this delay, the OperationCanceledException
                // escapes the loop and ends the task. StopAsync catches that exception when it
                // awaits _processingTask.
                await Task.Delay(TimeSpan.FromSeconds(5), cancellationToken).ConfigureAwait(false);
            }
        }

        _logger.LogInformation("CloudConnector queue processing stopped");
    }

    /// <summary>
    /// Processes a batch of events from the queue.
    /// Uses lock to prevent multiple batches processing simultaneously.
    /// </summary>
    private async Task ProcessBatchAsync(CancellationToken cancellationToken)
    {
        // The lock allows only one batch to run at a time, so entries are never dequeued twice
        // concurrently within this instance.
        await _processingLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            var entries = await _outboundQueue.DequeueAsync(_options.OutboundBatchSize, cancellationToken).ConfigureAwait(false);

            foreach (var entry in entries)
            {
                // On cancellation, the entries already dequeued but not yet handled are left in
                // whatever state DequeueAsync put them in.
                if (cancellationToken.IsCancellationRequested)
                {
                    break;
                }

                await ProcessEventAsync(entry, cancellationToken).ConfigureAwait(false);
            }
        }
        finally
        {
            _processingLock.Release();
        }
    }

    /// <summary>
    /// Processes a single outbound queue entry by deserializing and sending it to the cloud via MQTT.
    /// On failure, marks the event as failed or moves it to DLQ after max retries.
    /// </summary>
    private async Task ProcessEventAsync(OutboundQueueEntry entry, CancellationToken cancellationToken)
    {
        using var activity = CloudTracing.ActivitySource.StartActivity("cloud.event.publish", ActivityKind.Internal);
        var stopwatch = Stopwatch.StartNew();
        string? cloudEventId = null;
        string? topic = null;

        try
        {
            // Deserialize the CloudEvent
            var cylatroEvent = new JsonEventFormatter().DecodeStructuredModeMessage(System.Text.Encoding.UTF8.GetBytes(entry.SerializedEvent), null, null);

            cloudEventId = entry.CloudEventId;
            activity?.SetTag("cloud.event.id", cloudEventId);
            activity?.SetTag("cloud.retry.count", entry.RetryCount);

            if (cylatroEvent == null)
            {
                _logger.LogError("Failed to deserialize CloudEvent for entry {EntryId}", entry.Id);
                // An entry that parses to null can never succeed, so it is removed outright rather
                // than retried or dead-lettered.
                await _outboundQueue.RemoveAsync(entry.Id, cancellationToken).ConfigureAwait(false);
                return;
            }

            // Verify connection
            if (!_mqttClient.IsConnected)
            {
                // The not-connected path marks the entry failed without any backoff delay. Each
                // pass of the processing loop can therefore use up one retry per entry while the
                // client stays offline.
                if (entry.RetryCount < _options.MaxRetryCount)
                {
                    await _outboundQueue.MarkAsFailedAsync(entry.Id, new Exception("MQTT client not connected"), cancellationToken).ConfigureAwait(false);
                    _logger.LogWarning(
                        "MQTT client not connected. Event {EventId} marked for retry (attempt {Retry}/{MaxRetry})",
                        cloudEventId,
                        entry.RetryCount + 1,
                        _options.MaxRetryCount);
                    _metrics.IncrementEventsRetried();
                    activity?.SetTag("cloud.publish.result", "retry");
                    activity?.SetStatus(ActivityStatusCode.Error, "MQTT client not connected");
                }
                else
                {
                    await _deadLetterQueue.AddAsync(cylatroEvent, "Target-Unreachable", new Exception("Max retry count exceeded - cloud not reachable"), cancellationToken).ConfigureAwait(false);
                    await _outboundQueue.RemoveAsync(entry.Id, cancellationToken).ConfigureAwait(false);
                    _logger.LogError(
                        "Event {EventId} moved to dead-letter queue after {MaxRetry} failed attempts",
                        cloudEventId,
                        _options.MaxRetryCount);
                    activity?.SetTag("cloud.publish.result", "dlq");
                    activity?.SetStatus(ActivityStatusCode.Error, "Max retries exceeded");
                }

                // Returning here skips the publish. The entry stays in the queue, already marked
                // failed or removed.
                return;
            }

            // Wrap CYLATRO CloudEvent (serialized in entry.SerializedEvent) as native CloudEvent
            // Convert CYLATRO CloudEvent to native CloudEvent using explicit property mapping
            // This ensures all properties are correctly mapped even when serialized via dynamic object
            var cloudNativeEvent = ConvertToCloudNativeEventDynamic(cylatroEvent);
            var content = _cloudEventFormatter.EncodeStructuredModeMessage(cloudNativeEvent, out ContentType _);

            // Get the scope from the event; the tenant ID is the connector's own
            var domain = cylatroEvent.GetEventScope();
            var tenantId = _options.TenantId;
            var eventType = cloudNativeEvent.Type;
            // For example, tenant "t1", scope "orders" and type "created" give the topic
            // cylatro/cloud/t1/orders/created.
            topic = $"cylatro/cloud/{tenantId}/{domain}/{eventType}";

            // Update activity with publish details
            activity?.SetTag("cloud.topic", topic);
            activity?.SetTag("cloud.event.type", eventType);
            activity?.SetTag("cloud.payload.size", content.Length);

            // Create MQTT message
            var applicationMessage = new MqttApplicationMessageBuilder()
                .WithTopic(topic)
                .WithPayload(content.ToArray())
                .WithQualityOfServiceLevel(MqttQualityOfServiceLevel.AtLeastOnce)
                .WithRetainFlag(false)
                .Build();

            // Publish to cloud
            var publishResult = await _mqttClient.PublishAsync(applicationMessage, cancellationToken).ConfigureAwait(false);

            // The payload is published with QoS 1 (at least once), so the broker may deliver
            // duplicates. Only a Success reason code marks the entry as delivered.
            if (publishResult.ReasonCode == MqttClientPublishReasonCode.Success)
            {
                await _outboundQueue.MarkAsDeliveredAsync(entry.Id, cancellationToken).ConfigureAwait(false);
                _metrics.IncrementEventsPublished();
                activity?.SetTag("cloud.publish.result", "success");
                activity?.SetStatus(ActivityStatusCode.Ok);
                // The duration metric is recorded only for successful publishes.
                stopwatch.Stop();
                _metrics.RecordPublishDuration(stopwatch.Elapsed.TotalMilliseconds);
                _logger.LogDebug(
                    "Event {EventId} successfully sent to cloud on topic {Topic}",
                    cloudEventId,
                    topic);
            }
            else
            {
                // Any non-success reason code is turned into an exception so that it follows the
                // same retry-or-DLQ path as transport failures.
                throw new Exception($"MQTT publish failed with reason: {publishResult.ReasonCode}");
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to process event {EventId}", entry.CloudEventId);

            // This is the same retry-or-DLQ rule as the disconnected branch above: an entry goes
            // to the DLQ only once RetryCount has reached MaxRetryCount.
            if (entry.RetryCount < _options.MaxRetryCount)
            {
                await _outboundQueue.MarkAsFailedAsync(entry.Id, ex, cancellationToken).ConfigureAwait(false);
                // Backoff doubles per attempt: RetryCount 0 waits 2 s, 1 waits 4 s, 3 waits 16 s.
                // The wait runs inside the batch loop while _processingLock is held, so the
                // remaining entries of the batch wait behind it.
                var delay = TimeSpan.FromSeconds(Math.Pow(2, entry.RetryCount + 1));
                _metrics.IncrementEventsRetried();
                activity?.SetTag("cloud.publish.result", "retry");
                activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
                activity?.AddException(ex);
                await Task.Delay(delay, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                // The event parsed in the try block is out of scope here, so it is parsed again.
                // If that yields null, nothing goes to the dead-letter queue, but the entry is
                // still removed.
                var cylatroEvent = new JsonEventFormatter().DecodeStructuredModeMessage(System.Text.Encoding.UTF8.GetBytes(entry.SerializedEvent), null, null);
                if (cylatroEvent != null)
                {
                    await _deadLetterQueue.AddAsync(cylatroEvent, "Target-Unreachable", ex, cancellationToken).ConfigureAwait(false);
                }

                await _outboundQueue.RemoveAsync(entry.Id, cancellationToken).ConfigureAwait(false);
                activity?.SetTag("cloud.publish.result", "dlq");
                activity?.SetStatus(ActivityStatusCode.Error, "Max retries exceeded");
                activity?.AddException(ex);
                _logger.LogError(
                    "Event {EventId} moved to dead-letter queue after {MaxRetry} failed attempts",
                    entry.CloudEventId,
                    _options.MaxRetryCount);
            }
        }
    }

    /// <summary>
    /// Converts a CYLATRO CloudEvent to CloudNative.CloudEvents format.
    /// Copies its attributes and the values of its extension attributes.
    /// </summary>
    private CloudNative.CloudEvents.CloudEvent ConvertToCloudNativeEventDynamic(CloudNative.CloudEvents.CloudEvent cylatroEvent)
    {
        // Create a new native CloudEvent and copy properties from CYLATRO CloudEvent
        var nativeEvent = new CloudNative.CloudEvents.CloudEvent
        {
            Id = cylatroEvent.Id,
            Source = cylatroEvent.Source,
            Type = cylatroEvent.Type,
            Time = cylatroEvent.Time,
            Data = cylatroEvent.Data,
            DataContentType = cylatroEvent.DataContentType,
        };

        // Copy optional properties if they exist
        if (!string.IsNullOrEmpty(cylatroEvent.Subject))
        {
            // An empty Subject is left unset rather than copied as an empty string.
            nativeEvent.Subject = cylatroEvent.Subject;
        }

        if (cylatroEvent.DataSchema != null)
        {
            nativeEvent.DataSchema = cylatroEvent.DataSchema;
        }

        // Copy extension attributes
        foreach (var extension in cylatroEvent.ExtensionAttributes)
        {
            nativeEvent[extension] = cylatroEvent[extension];
        }

        return nativeEvent;
    }

    /// <summary>
    /// Removes processed events from the deduplication dictionary that are older than 1 hour.
    /// This prevents unbounded memory growth while maintaining the deduplication window.
    /// </summary>
    private void CleanupDeduplicationCache()
    {
        // The deduplication window is one hour from the time of enqueue. Cleanup runs on every
        // SendToCloudAsync call and scans the whole dictionary, so its cost grows with the number
        // of distinct Ids sent in that hour.
        var cutoff = DateTimeOffset.UtcNow.AddHours(-1);
        var keysToRemove = _processedEvents
            .Where(kvp => kvp.Value < cutoff)
            .Select(kvp => kvp.Key)
            .ToList();

        foreach (var key in keysToRemove)
        {
            _processedEvents.TryRemove(key, out _);
        }
    }

    private Task OnConnectedAsync(MqttClientConnectedEventArgs args)
    {
        // The connection gauge is 1 for connected and 0 for disconnected. These handlers keep it
        // current across reconnects as well as the initial connect.
        _metrics.SetConnectionStatus(1);
        _logger.LogInformation("CloudConnector MQTT client connected to cloud");
        return Task.CompletedTask;
    }

    private Task OnDisconnectedAsync(MqttClientDisconnectedEventArgs args)
    {
        _metrics.SetConnectionStatus(0);
        _logger.LogWarning("CloudConnector MQTT client disconnected from cloud. Reason: {Reason}", args.Reason);
        return Task.CompletedTask;
    }

    /// <inheritdoc />
    public async Task StartAsync(CancellationToken cancellationToken = default)
    {
        using var activity = CloudTracing.ActivitySource.StartActivity("cloud.connect", ActivityKind.Internal);
        var stopwatch = Stopwatch.StartNew();

        if (_disposed)
        {
            throw new ObjectDisposedException(nameof(CloudConnector));
        }

        try
        {
            _metrics.IncrementConnectionAttempts();
            // The endpoint and tenant are tagged before connecting so that failed attempts also
            // carry them.
            activity?.SetTag("cloud.endpoint", _options.Endpoint);
            activity?.SetTag("cloud.tenant.id", _options.TenantId);

            _logger.LogInformation("Starting CloudConnector to endpoint: {Endpoint}", _options.Endpoint);

            // Connect to MQTT broker
            var mqttOptions = new MqttClientOptionsBuilder()
                .WithTcpServer(_options.Endpoint, _options.Port)
                .WithClientId($"cloudconnector-{_options.TenantId}")
                .WithCredentials(_options.Username, _options.Password)
                .WithCleanSession(false)
                .WithKeepAlivePeriod(TimeSpan.FromSeconds(30))
                .WithTimeout(TimeSpan.FromSeconds(10))
                .Build();

            // The session is persistent (clean session false) and the client id is derived only
            // from TenantId. The broker therefore keeps session state per tenant, and two
            // connectors with the same TenantId take over each other's connection.
            var connectResult = await _mqttClient.ConnectAsync(mqttOptions, cancellationToken).ConfigureAwait(false);
            // A refused connection comes back as a result code, not as an exception: it takes the failure path below.
            if (connectResult.ResultCode != MqttClientConnectResultCode.Success)
            {
                throw new Exception($"MQTT connect refused with reason: {connectResult.ResultCode}");
            }

            // Start background queue processing task
            _processingTask = Task.Run(() => ProcessQueueAsync(_disposeCts.Token), _disposeCts.Token);

            // Update metrics
            _metrics.IncrementConnectionSuccess();
            _metrics.SetConnectionStatus(1);
            activity?.SetTag("cloud.connection.status", "connected");
            activity?.SetStatus(ActivityStatusCode.Ok);
            stopwatch.Stop();
            _metrics.RecordConnectionDuration(stopwatch.Elapsed.TotalMilliseconds);

            _logger.LogInformation("CloudConnector started successfully");
        }
        catch (Exception ex)
        {
            // A failed connect leaves no processing task running. The exception is rethrown so the
            // caller decides whether to retry.
            _metrics.IncrementConnectionFailures();
            _metrics.SetConnectionStatus(0);
            activity?.SetTag("cloud.connection.status", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            stopwatch.Stop();
            _metrics.RecordConnectionDuration(stopwatch.Elapsed.TotalMilliseconds);
            _logger.LogError(ex, "Failed to start CloudConnector");
            throw;
        }
    }

    /// <inheritdoc />
    public async Task StopAsync(CancellationToken cancellationToken = default)
    {
        if (_disposed)
        {
            return;
        }

        _logger.LogInformation("Stopping CloudConnector...");

        // Cancel the background queue processing task
        _disposeCts.Cancel();

        if (_processingTask != null)
        {
            try
            {
                await _processingTask.ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Expected - task was cancelled
            }
        }

        // The client may already have dropped, so disconnect is attempted only while connected.
        if (_mqttClient.IsConnected)
        {
            var disconnectOptions = new MqttClientDisconnectOptions();
            await _mqttClient.DisconnectAsync(disconnectOptions, cancellationToken).ConfigureAwait(false);
        }

        // Update cached queue size one final time
        var queueSize = await _outboundQueue.GetSizeAsync(cancellationToken).ConfigureAwait(false);
        Interlocked.Exchange(ref _cachedQueueSize, queueSize);

        _logger.LogInformation("CloudConnector stopped. Queue size at shutdown: {QueueSize}", queueSize);
    }

    /// <inheritdoc />
    public async Task SendToCloudAsync(
        CloudNative.CloudEvents.CloudEvent cloudEvent,
        CancellationToken cancellationToken = default)
    {
        using var activity = CloudTracing.ActivitySource.StartActivity("cloud.event.enqueue", ActivityKind.Internal);
        var stopwatch = Stopwatch.StartNew();

        ArgumentNullException.ThrowIfNull(cloudEvent);
        if (_disposed)
        {
            throw new ObjectDisposedException(nameof(CloudConnector));
        }

        try
        {
            activity?.SetTag("cloud.event.id", cloudEvent.Id);
            activity?.SetTag("cloud.event.type", cloudEvent.Type);

            // Deduplication check
            if (_processedEvents.ContainsKey(cloudEvent.Id ?? string.Empty))
            {
                _logger.LogDebug("Event {EventId} already processed, skipping", cloudEvent.Id);
                activity?.SetTag("event.duplicate", true);
                activity?.SetStatus(ActivityStatusCode.Ok, "Duplicate skipped");
                return;
            }

            // Add to deduplication cache
            _processedEvents.TryAdd(cloudEvent.Id ?? string.Empty, DateTimeOffset.UtcNow);

            // Cleanup old deduplication entries
            CleanupDeduplicationCache();

            // Enqueue for async processing (persistence happens in OutboundQueue)
            var queueEntryId = await _outboundQueue.EnqueueAsync(cloudEvent, cancellationToken).ConfigureAwait(false);

            // Update metrics with current queue size
            var queueSize = await _outboundQueue.GetSizeAsync(cancellationToken).ConfigureAwait(false);
            Interlocked.Exchange(ref _cachedQueueSize, queueSize);
            // The gauge is refreshed only here on enqueue; the processing loop updates only the
            // cached value.
            _metrics.SetQueueSize(queueSize);
            activity?.SetTag("cloud.queue.size", queueSize);
            activity?.SetStatus(ActivityStatusCode.Ok);
            stopwatch.Stop();
            _metrics.RecordEnqueueDuration(stopwatch.Elapsed.TotalMilliseconds);
            _logger.LogDebug(
                "Event {EventId} queued for cloud delivery with entry ID {EntryId}. Queue size: {QueueSize}",
                cloudEvent.Id,
                queueEntryId,
                queueSize);
        }
        catch (Exception ex)
        {
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            stopwatch.Stop();
            _metrics.RecordEnqueueDuration(stopwatch.Elapsed.TotalMilliseconds);
            throw;
        }
    }

    /// <summary>
    /// Disposes the MQTT client and releases resources.
    /// </summary>
    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        // Dispose cancels the processor but does not wait for it. Call StopAsync first so the loop
        // is not still using the lock or client as they are disposed.
        _disposeCts.Cancel();
        _disposeCts.Dispose();
        _processingLock.Dispose();
        _mqttClient.Dispose();
        // The flag is set last, so StartAsync and SendToCloudAsync are rejected only after
        // teardown completes.
        _disposed = true;
    }
}
