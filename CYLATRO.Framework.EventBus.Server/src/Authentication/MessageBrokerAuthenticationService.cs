/*
 * Chooses how a broker connection is authenticated. AuthenticateAsync throws for a blank client id
 * and returns null for a blank username or password. AuthenticateInternalAsync asks each
 * registered provider whether it recognises the password's format, then tries the matching ones
 * one by one, returning the first non-null principal. An exception from a provider is not caught
 * here and ends the attempt.
 */
using System.Security.Principal;
using CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Logging;

namespace CYLATRO.Framework.EventBus.Server.Authentication;

/// <summary>
/// Service for authenticating message broker client connections using a pluggable authentication provider system.
/// </summary>
internal sealed class MessageBrokerAuthenticationService : IMessageBrokerAuthenticationService
{
    /// <summary>
    /// Enumeration order decides which matching provider is tried first.
    /// </summary>
    private readonly IEnumerable<IAuthenticationProvider> _providers;
    private readonly ILogger<MessageBrokerAuthenticationService> _logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageBrokerAuthenticationService"/> class.
    /// </summary>
    /// <param name="providers">The collection of authentication providers.</param>
    /// <param name="logger">The logger instance.</param>
    public MessageBrokerAuthenticationService(
        IEnumerable<IAuthenticationProvider> providers,
        ILogger<MessageBrokerAuthenticationService> logger)
    {
        ArgumentNullException.ThrowIfNull(providers, nameof(providers));
        ArgumentNullException.ThrowIfNull(logger, nameof(logger));

        this._providers = providers;
        this._logger = logger;
    }

    /// <summary>
    /// Every provider's CanAuthenticate runs before any AuthenticateAsync. The result is
    /// materialised into a list, so the providers are not enumerated again while looping.
    /// </summary>
    private async Task<IPrincipal?> AuthenticateInternalAsync(
        string clientId,
        string userName,
        string password,
        string appId,
        string appVersion,
        CancellationToken cancellationToken)
    {
        // Debug logging: Log password format info
        this._logger.LogDebug(
            "DEBUG Auth: ClientId={ClientId}, Username={Username}, PasswordLength={PasswordLength}, ContainsDot={ContainsDot}, ContainsColon={ContainsColon}",
            clientId,
            userName,
            password?.Length ?? -1,
            password?.Contains('.') ?? false,
            password?.Contains(':') ?? false);

        // Step 1: Find providers which can handle the given credentials
        var availableProviders = this._providers
            .Where(p => p.CanAuthenticate(password))
            .ToList();

        // Reached when, for example, the password has no dots and no other provider claims its
        // format. The log records only the length and the presence of a dot, never the password
        // itself.
        if (!availableProviders.Any())
        {
            this._logger.LogWarning(
                "Authentication failed for client {ClientId}: No provider found for credential format. PasswordLength={PasswordLength}, ContainsDot={ContainsDot}",
                clientId,
                password?.Length ?? -1,
                password?.Contains('.') ?? false);
            return null;
        }

        // Step 2: Try the matching providers in turn
        this._logger.LogDebug(
            "Using authentication provider {ProviderType} for client {ClientId}",
            string.Join(", ", availableProviders.Select(p => p.GetType().Name)),
            clientId);

        foreach (var availableProvider in availableProviders)
        {
            // Providers run sequentially, not in parallel, so a later one is reached only when
            // every earlier match returns null.
            var result = await availableProvider.AuthenticateAsync(clientId, userName, password, appId, appVersion, cancellationToken).ConfigureAwait(false);
            if (result != null)
            {
                return result;
            }
        }

        return null;
    }

    /// <inheritdoc />
    public Task<IPrincipal?> AuthenticateAsync(
        string clientId,
        string username,
        string password,
        string appId,
        string appVersion,
        CancellationToken cancellationToken = default)
    {
        // Validate input
        if (string.IsNullOrWhiteSpace(clientId))
        {
            // Unlike the blank username and password cases below, which yield a null result, a
            // blank client id throws.
            throw new ArgumentException("Client ID cannot be null or whitespace.", nameof(clientId));
        }

        // Check for empty credentials
        if (string.IsNullOrWhiteSpace(username))
        {
            this._logger.LogWarning("Authentication failed for client {ClientId}: Empty username", clientId);
            return Task.FromResult<IPrincipal?>(null);
        }

        if (string.IsNullOrWhiteSpace(password))
        {
            this._logger.LogWarning("Authentication failed for client {ClientId}: Empty password", clientId);
            return Task.FromResult<IPrincipal?>(null);
        }

        // The inner task is returned without awaiting; the checks above run synchronously and
        // never throw for blank credentials.
        return this.AuthenticateInternalAsync(clientId, username, password, appId, appVersion, cancellationToken);
    }
}
