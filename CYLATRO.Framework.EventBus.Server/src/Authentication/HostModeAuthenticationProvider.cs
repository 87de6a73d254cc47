/*
 * Checks a client's username and password against the credentials in host mode payload storage
 * and, on a match, returns a claims principal. CanAuthenticate is a cheap check on the password's
 * shape, and AuthenticateAsync does the real comparison, loading the stored payload on every call.
 * Each failure path returns null rather than throwing, and each outcome is recorded both in the
 * log and as tags and status on a tracing activity.
 */
namespace CYLATRO.Framework.EventBus.Server.Authentication;

using System.Security.Claims;
using System.Security.Principal;
using CYLATRO.Framework.EventBus.Mqtt.Abstraction;
using CYLATRO.Framework.EventBus.Mqtt.Abstraction.Storage;
using CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Logging;

/// <summary>
/// Authentication provider for host mode credentials.
/// </summary>
internal sealed class HostModeAuthenticationProvider : IAuthenticationProvider
{
    private readonly IMessageBrokerHostModePayloadStorage _messageBrokerHostModePayloadStorage;
    private readonly ILogger<HostModeAuthenticationProvider> _logger;

    public HostModeAuthenticationProvider(
        IMessageBrokerHostModePayloadStorage messageBrokerHostModePayloadStorage,
        ILogger<HostModeAuthenticationProvider> logger,
        AuthenticationMetrics metrics)
    {
        ArgumentNullException.ThrowIfNull(messageBrokerHostModePayloadStorage);
        ArgumentNullException.ThrowIfNull(logger);
        ArgumentNullException.ThrowIfNull(metrics);
        this._messageBrokerHostModePayloadStorage = messageBrokerHostModePayloadStorage;
        this._logger = logger;
    }

    /// <inheritdoc />
    public bool CanAuthenticate(string password)
    {
        // Blank passwords are never claimed; any other password is claimed only when it has no
        // '.', e.g. "s3cret" yes, "a.b.c" no.
        if (string.IsNullOrWhiteSpace(password))
        {
            return false;
        }
            
        // JWT tokens contain dots, HostMode passwords don't
        return !password.Contains('.');
    }

    /// <inheritdoc />
    public async Task<IPrincipal?> AuthenticateAsync(string clientId, string? username, string password, string? appId, string? appVersion, CancellationToken cancellationToken = default)
    {
        // The using declaration ends the activity on every return path; the activity is null when
        // nothing listens, hence the null-conditional calls.
        using var activity = AuthenticationTracing.ActivitySource.StartActivity("auth.provider.host_mode", System.Diagnostics.ActivityKind.Internal);

        activity?.SetTag("auth.client.id", clientId);
        activity?.SetTag("auth.username", username ?? "(empty)");
        activity?.SetTag("auth.provider", "HostMode");

        // Blank username or password is rejected before storage is touched, so these cases never
        // cost a load.
        if (string.IsNullOrWhiteSpace(username))
        {
            this._logger.LogWarning("Authentication failed for client {ClientId}: Empty userName", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(System.Diagnostics.ActivityStatusCode.Error, "Empty username");
            return null;
        }

        if (string.IsNullOrWhiteSpace(password))
        {
            this._logger.LogWarning("Authentication failed for client {ClientId}: Empty password", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(System.Diagnostics.ActivityStatusCode.Error, "Empty password");
            return null;
        }
            
        // A null payload is logged at error level, unlike bad credentials, since no host mode
        // client can pass while it is missing.
        var configPayload = await this._messageBrokerHostModePayloadStorage.LoadAsync(cancellationToken).ConfigureAwait(false);
        if (configPayload == null)
        {
            this._logger.LogError("Authentication failed no Host Config Available");
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(System.Diagnostics.ActivityStatusCode.Error, "No host config available");
            return null;
        }

        // The username matches case-insensitively but the password must match exactly; stored
        // "Admin"/"Pw1" accepts "admin"/"Pw1" but rejects "Admin"/"pw1".
        if (string.Equals(username, configPayload.UserName, StringComparison.OrdinalIgnoreCase) &&
            string.Equals(password, configPayload.GetPassword(), StringComparison.Ordinal))
        {
            // The principal uses the caller's username, not the stored one, so in that example the
            // Name claim is "admin".
            var principal = BuildPrincipal(username, appId, appVersion);
            activity?.SetTag("auth.result", "success");
            activity?.SetTag("auth.method", "host_mode");
            activity?.SetStatus(System.Diagnostics.ActivityStatusCode.Ok);

            this._logger.LogInformation("User '{Username}' authenticated successfully for client {ClientId}", username, clientId);
            return principal;
        }

        this._logger.LogWarning("Authentication failed for client {ClientId}", clientId);
        activity?.SetTag("auth.result", "failed");
        activity?.SetStatus(System.Diagnostics.ActivityStatusCode.Error, "Invalid credentials");
        return null;
    }
    
    private static ClaimsPrincipal BuildPrincipal(string username, string? appId, string? appVersion)
    {
        var claims = new List<Claim>
        {
            new(ClaimTypes.Name, username),
            new(ClaimTypes.NameIdentifier, username)
        };

        // App claims are added only when non-blank, so a null or whitespace appId yields no AppId
        // claim rather than an empty one.
        if (!string.IsNullOrWhiteSpace(appId))
        {
            claims.Add(new Claim("AppId", appId));
        }

        if (!string.IsNullOrWhiteSpace(appVersion))
        {
            claims.Add(new Claim("AppVersion", appVersion));
        }

        // A non-empty authentication type makes the identity report IsAuthenticated as true.
        var identity = new ClaimsIdentity(claims, "HostMode Config");
        return new ClaimsPrincipal(identity);
    }
}
