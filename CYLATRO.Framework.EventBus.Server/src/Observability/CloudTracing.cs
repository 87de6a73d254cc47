using System.Diagnostics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides tracing capabilities for cloud connector operations using OpenTelemetry.
/// </summary>
public static class CloudTracing
{
    /// <summary>
    /// The name of the activity source for cloud operations.
    /// </summary>
    public const string ActivitySourceName = "CYLATRO.MessageBroker.Cloud";

    /// <summary>
    /// The version of the activity source.
    /// </summary>
    public const string ActivitySourceVersion = "1.0.0";

    /// <summary>
    /// The activity source for cloud operations.
    /// </summary>
    public static readonly ActivitySource ActivitySource = new(ActivitySourceName, ActivitySourceVersion);

    // Activity Names
    /// <summary>
    /// Activity name for cloud connection operations.
    /// </summary>
    public const string CloudConnect = "cloud.connect";
    
    /// <summary>
    /// Activity name for cloud disconnection operations.
    /// </summary>
    public const string CloudDisconnect = "cloud.disconnect";
    
    /// <summary>
    /// Activity name for event publish operations.
    /// </summary>
    public const string EventPublish = "cloud.event.publish";
    
    /// <summary>
    /// Activity name for queue enqueue operations.
    /// </summary>
    public const string EventEnqueue = "cloud.event.enqueue";
    
    /// <summary>
    /// Activity name for queue dequeue operations.
    /// </summary>
    public const string EventDequeue = "cloud.event.dequeue";
    
    /// <summary>
    /// Activity name for queue persistence operations.
    /// </summary>
    public const string QueuePersist = "cloud.queue.persist";
    
    /// <summary>
    /// Activity name for queue restore operations.
    /// </summary>
    public const string QueueRestore = "cloud.queue.restore";
    
    /// <summary>
    /// Activity name for DLQ add operations.
    /// </summary>
    public const string DlqAdd = "cloud.dlq.add";
    
    /// <summary>
    /// Activity name for DLQ retry operations.
    /// </summary>
    public const string DlqRetry = "cloud.dlq.retry";
    
    /// <summary>
    /// Activity name for TTL enforcement operations.
    /// </summary>
    public const string TtlEnforcement = "cloud.ttl.enforcement";

    // Tag Names
    /// <summary>
    /// Tag name for event identifier.
    /// </summary>
    public const string TagEventId = "cloud.event.id";
    
    /// <summary>
    /// Tag name for event type.
    /// </summary>
    public const string TagEventType = "cloud.event.type";
    
    /// <summary>
    /// Tag name for tenant identifier.
    /// </summary>
    public const string TagTenantId = "cloud.tenant.id";
    
    /// <summary>
    /// Tag name for queue size.
    /// </summary>
    public const string TagQueueSize = "cloud.queue.size";
    
    /// <summary>
    /// Tag name for queue name.
    /// </summary>
    public const string TagQueueName = "cloud.queue.name";
    
    /// <summary>
    /// Tag name for retry attempt number.
    /// </summary>
    public const string TagRetryAttempt = "cloud.retry.attempt";
    
    /// <summary>
    /// Tag name for retry count (total attempts).
    /// </summary>
    public const string TagRetryCount = "cloud.retry.count";
    
    /// <summary>
    /// Tag name for maximum retry attempts configured.
    /// </summary>
    public const string TagRetryMax = "cloud.retry.max";
    
    /// <summary>
    /// Tag name for error code.
    /// </summary>
    public const string TagErrorCode = "cloud.error.code";
    
    /// <summary>
    /// Tag name for error message.
    /// </summary>
    public const string TagErrorMessage = "cloud.error.message";
    
    /// <summary>
    /// Tag name for TTL expiration status.
    /// </summary>
    public const string TagTtlExpired = "cloud.ttl.expired";
    
    /// <summary>
    /// Tag name for connection status.
    /// </summary>
    public const string TagConnectionStatus = "cloud.connection.status";
    
    /// <summary>
    /// Tag name for publish result.
    /// </summary>
    public const string TagPublishResult = "cloud.publish.result";
    
    /// <summary>
    /// Tag name for topic.
    /// </summary>
    public const string TagTopic = "cloud.topic";
    
    /// <summary>
    /// Tag name for payload size.
    /// </summary>
    public const string TagPayloadSize = "cloud.payload.size";

    /// <summary>
    /// Tag name for Cloud API endpoint URL.
    /// </summary>
    public const string TagEndpoint = "cloud.endpoint";
}
