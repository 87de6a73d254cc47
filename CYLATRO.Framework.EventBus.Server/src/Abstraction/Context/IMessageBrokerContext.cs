/*
 * Describes one connected client's session: its id and remote address, its client and app
 * identity, the broker mode, and whether it is cloud connected, with environment, tenant id and
 * slug.
 */
using System.Net;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Context;

/// <summary>What the broker knows about one connected client.</summary>
public interface IMessageBrokerContext
{
    Guid SessionId { get; }

    IPAddress RemoteIpAddress { get; }

    bool IsCloudConnected { get; }

    string? CloudEnvironment { get; }

    Guid? CloudTenantId { get; }

    string? CloudTenantSlug { get; }

    string ClientId { get; }

    string? AppId { get; }

    string? AppVersion { get; }

    BrokerMode CurrentMode { get; }
}
