using System.Diagnostics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides tracing capabilities for authentication operations using OpenTelemetry.
/// </summary>
public static class AuthenticationTracing
{
    /// <summary>
    /// The name of the activity source for authentication operations.
    /// </summary>
    public const string ActivitySourceName = "CYLATRO.MessageBroker.Authentication";

    /// <summary>
    /// The version of the activity source.
    /// </summary>
    public const string ActivitySourceVersion = "1.0.0";

    /// <summary>
    /// The activity source for authentication operations.
    /// </summary>
    public static readonly ActivitySource ActivitySource = new(ActivitySourceName, ActivitySourceVersion);

    // Activity Names
    /// <summary>
    /// Activity name for client connection operations.
    /// </summary>
    public const string ClientConnect = "auth.client.connect";
    
    /// <summary>
    /// Activity name for client authentication operations.
    /// </summary>
    public const string ClientAuthenticate = "auth.client.authenticate";
    
    /// <summary>
    /// Activity name for subscription authorization checks.
    /// </summary>
    public const string SubscriptionAuthorize = "auth.subscription.authorize";
    
    /// <summary>
    /// Activity name for publish authorization checks.
    /// </summary>
    public const string PublishAuthorize = "auth.publish.authorize";
    
    /// <summary>
    /// Activity name for authentication provider operations.
    /// </summary>
    public const string ProviderAuthenticate = "auth.provider.authenticate";
    
    /// <summary>
    /// Activity name for JWT validation operations.
    /// </summary>
    public const string JwtValidate = "auth.jwt.validate";
    
    /// <summary>
    /// Activity name for username/password validation operations.
    /// </summary>
    public const string UsernamePasswordValidate = "auth.usernamepassword.validate";
    
    /// <summary>
    /// Activity name for database lookups during authentication.
    /// </summary>
    public const string DatabaseLookup = "auth.database.lookup";

    // Tag Names
    /// <summary>
    /// Tag name for client identifier.
    /// </summary>
    public const string TagClientId = "auth.client.id";
    
    /// <summary>
    /// Tag name for username.
    /// </summary>
    public const string TagUsername = "auth.username";
    
    /// <summary>
    /// Tag name for authentication provider type.
    /// </summary>
    public const string TagProviderType = "auth.provider.type";
    
    /// <summary>
    /// Tag name for authentication result.
    /// </summary>
    public const string TagAuthResult = "auth.result";
    
    /// <summary>
    /// Tag name for MQTT topic.
    /// </summary>
    public const string TagTopic = "auth.topic";
    
    /// <summary>
    /// Tag name for MQTT QoS level.
    /// </summary>
    public const string TagQos = "auth.qos";
    
    /// <summary>
    /// Tag name for MQTT retain flag.
    /// </summary>
    public const string TagRetain = "auth.retain";
    
    /// <summary>
    /// Tag name for error code.
    /// </summary>
    public const string TagErrorCode = "auth.error.code";
    
    /// <summary>
    /// Tag name for error message.
    /// </summary>
    public const string TagErrorMessage = "auth.error.message";
    
    /// <summary>
    /// Tag name for tenant identifier.
    /// </summary>
    public const string TagTenantId = "auth.tenant.id";
    
    /// <summary>
    /// Tag name for subscription count.
    /// </summary>
    public const string TagSubscriptionCount = "auth.subscription.count";
}
