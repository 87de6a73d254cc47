using System.Net;
using System.Security.Principal;

using CYLATRO.Framework.EventBus.Server.Abstraction.Context;
using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

namespace CYLATRO.Framework.EventBus.Server.Context;

/// <summary>
/// Represents the context of the current message broker client connection.
/// </summary>
internal sealed class MessageBrokerContext : IMessageBrokerContext
{
    /// <summary>
    /// The session identifier of the current connection.
    /// </summary>
    public Guid SessionId { get; }

    /// <summary>
    /// The IP address of the remote client.
    /// </summary>
    public IPAddress RemoteIpAddress { get; }

    /// <summary>
    /// Indicates whether the broker is connected to the CYLATRO Cloud.
    /// </summary>
    public bool IsCloudConnected { get; }

    /// <summary>
    /// The cloud environment name.
    /// </summary>
    public string? CloudEnvironment { get; }

    /// <summary>
    /// The cloud tenant identifier.
    /// </summary>
    public Guid? CloudTenantId { get; }

    /// <summary>
    /// The cloud tenant slug.
    /// </summary>
    public string? CloudTenantSlug { get; }

    /// <summary>
    /// The unique client identifier.
    /// </summary>
    public string ClientId { get; }

    /// <summary>
    /// The application identifier.
    /// </summary>
    public string? AppId { get; }

    /// <summary>
    /// The application version.
    /// </summary>
    public string? AppVersion { get; }

    /// <summary>
    /// The current operation mode of the broker.
    /// </summary>
    public BrokerMode CurrentMode { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageBrokerContext"/> class.
    /// </summary>
    public MessageBrokerContext(IPrincipal principal,
                                string clientId,
                                string? appId,
                                string? appVersion,
                                IPAddress remoteIpAddress,
                                Guid sessionId,
                                IMessageBrokerCloudSettings cloudSettings,
                                IBrokerModeConfiguration brokerModeConfiguration)
    {
        // Whitespace-only client IDs are rejected too, because the ID is the key for context
        // lookup.
        if (string.IsNullOrWhiteSpace(clientId)) throw new ArgumentNullException(nameof(clientId));

        ClientId        = clientId;
        AppId           = appId;
        AppVersion      = appVersion;
        // The address is required, while appId and appVersion may be null.
        RemoteIpAddress = remoteIpAddress ?? throw new ArgumentNullException(nameof(remoteIpAddress));
        SessionId       = sessionId;

        // Mode configuration is required, but cloud settings may be null, in which case the
        // context reports not connected with null cloud values.
        if (brokerModeConfiguration == null)
            throw new ArgumentNullException(nameof(brokerModeConfiguration));

        // Mode and cloud values are copied once at construction, so later changes to the settings
        // do not reach existing contexts.
        CurrentMode = brokerModeConfiguration.Mode;
        IsCloudConnected = cloudSettings?.IsCloudConnected ?? false;
        CloudEnvironment = cloudSettings?.Environment;
        CloudTenantId = cloudSettings?.TenantId;
        CloudTenantSlug = cloudSettings?.TenantSlug;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // Only the client ID is printed.
        return $"Context[Client={ClientId}]";
    }
}
