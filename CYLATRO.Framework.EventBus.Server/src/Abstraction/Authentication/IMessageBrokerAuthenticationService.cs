using System.Security.Principal;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;

/// <summary>Authenticates a connecting MQTT client through the registered providers.</summary>
public interface IMessageBrokerAuthenticationService
{
    Task<IPrincipal?> AuthenticateAsync(string clientId, string username, string password, string appId, string appVersion, CancellationToken cancellationToken = default);
}
