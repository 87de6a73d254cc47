/*
 * Builds a client's broker context from its principal, its client and app identity, its remote
 * address and a session id.
 */
using System.Net;
using System.Security.Principal;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Context;

public interface IMessageBrokerContextFactory
{
    IMessageBrokerContext CreateContext(IPrincipal principal, string clientId, string? appId, string? appVersion, IPAddress remoteIpAddress, Guid sessionId);
}
