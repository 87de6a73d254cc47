/*
 * Builds one MessageBrokerContext per client connection by combining the per-connection values
 * passed to CreateContext with the cloud settings and broker mode configuration held since
 * construction. AddMessageBrokerServer registers it as a singleton, so every context it creates
 * reads from the same two setting objects, and the context constructor copies their current values
 * into its own read-only properties.
 */
using System.Net;
using System.Security.Principal;

using CYLATRO.Framework.EventBus.Server.Abstraction.Context;
using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

namespace CYLATRO.Framework.EventBus.Server.Context;

/// <summary>
/// Provides a factory for creating <see cref="IMessageBrokerContext"/> instances.
/// </summary>
internal sealed class MessageBrokerContextFactory : IMessageBrokerContextFactory
{
    private readonly IMessageBrokerCloudSettings _cloudSettings;
    private readonly IBrokerModeConfiguration _brokerModeConfiguration;

    public MessageBrokerContextFactory(IMessageBrokerCloudSettings cloudSettings, IBrokerModeConfiguration brokerModeConfiguration)
    {
        // Checking both dependencies here means the null-tolerant cloudSettings handling in the
        // MessageBrokerContext constructor never receives null from this factory.
        _cloudSettings = cloudSettings ?? throw new ArgumentNullException(nameof(cloudSettings));
        _brokerModeConfiguration = brokerModeConfiguration ?? throw new ArgumentNullException(nameof(brokerModeConfiguration));
    }

    /// <summary>
    /// Creates a new <see cref="IMessageBrokerContext"/> based on the specified parameters.
    /// </summary>
    public IMessageBrokerContext CreateContext(IPrincipal principal,
                                               string clientId,
                                               string? appId,
                                               string? appVersion,
                                               IPAddress remoteIpAddress,
                                               Guid sessionId)
    {
        // The context constructor throws ArgumentNullException for a null, empty or whitespace
        // clientId or a null remoteIpAddress; nothing is validated before this call.
        return new MessageBrokerContext(principal,
                                        clientId,
                                        appId,
                                        appVersion,
                                        remoteIpAddress,
                                        sessionId,
                                        _cloudSettings,
                                        _brokerModeConfiguration);
    }
}
