using System.Security.Principal;

namespace CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;

/// <summary>
/// One way of checking an MQTT client's credentials; the authentication service asks each provider whose
/// <see cref="CanAuthenticate"/> accepts the password.
/// </summary>
public interface IAuthenticationProvider
{
    bool CanAuthenticate(string password);

    /// <summary>Returns the authenticated principal, or null when the credentials are rejected.</summary>
    Task<IPrincipal?> AuthenticateAsync(string clientId, string? username, string password, string? appId, string? appVersion, CancellationToken cancellationToken = default);
}
