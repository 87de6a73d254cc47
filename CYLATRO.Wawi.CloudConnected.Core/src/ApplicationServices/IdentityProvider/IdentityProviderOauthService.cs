/*
 * Gets, refreshes and removes the cloud OAuth token stored under "CYLATROCloud", choosing the
 * machine-to-machine or the older interactive service on every call by the feature flag. The token
 * repository is the shared state: interactive sign-in writes to it, lookup reads it first, and
 * deletion clears it. The public async methods delegate to private core methods and then log the
 * token's client claims.
 */
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Framework.Core.OAuth.Exceptions;
using CYLATRO.Mvvm.Threading;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.IdentityProvider;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.IdentityModel.Tokens.Jwt;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.IdentityProvider;

/// <summary>
/// Switches token handling between two flows on the CloudConnectedV2 feature flag, always under the
/// single configuration name "CYLATROCloud", so every method here reads, writes and deletes the
/// same stored token and config.
/// </summary>
internal sealed class IdentityProviderOauthService : IIdentityProviderOauthService
{
    private readonly IServiceProvider _serviceProvider;
    private readonly IFeatureFlagService _featureFlagService;
    private readonly ILogger<IdentityProviderOauthService> _logger;
    private readonly IOAuthMachineToMachineTokenService _oAuthMachineToMachineTokenService;
    private readonly IOAuthTokenRepo _oAuthTokenRepo;
    private readonly IOAuthConfigRepo _oAuthConfigRepo;
    private readonly IOAuthService _oAuthService;

    public IdentityProviderOauthService(
        IServiceProvider serviceProvider,
        IFeatureFlagService featureFlagService,
        ILogger<IdentityProviderOauthService> logger)
    {
        _serviceProvider = serviceProvider;
        _featureFlagService = featureFlagService;
        _logger = logger;

        ArgumentNullException.ThrowIfNull(serviceProvider);
        ArgumentNullException.ThrowIfNull(logger);

        // The OAuth services are resolved once here, and every later call uses these same
        // instances.
        _oAuthService = serviceProvider.GetRequiredService<IOAuthService>();
        _oAuthMachineToMachineTokenService = serviceProvider.GetRequiredService<IOAuthMachineToMachineTokenService>();
        _oAuthTokenRepo = serviceProvider.GetRequiredService<IOAuthTokenRepo>();
        _oAuthConfigRepo = serviceProvider.GetRequiredService<IOAuthConfigRepo>();
    }

    public IOAuthToken? PerformUserAuthorization()
    {
        IOAuthAuthorization? authorization = null;

        IOAuthToken? newToken = null;

        // The flag is read on each call, so changing it switches the flow from the next call
        // onward.
        if (_featureFlagService.IsFeatureActivated(WawiCloudConnectFeatures.CloudConnectedV2))
        {
            // New flow
            newToken = _oAuthMachineToMachineTokenService.GetOrCreatePersistedToken("CYLATROCloud", TimeSpan.FromHours(2));
            // In the new flow the token itself serves as the authorization, and the service
            // already persists it, so it is not written to the repository again.
            authorization = newToken;
        }
        else
        {
            // Old flow
            _serviceProvider.GetRequiredService<IDispatcherService>().Invoke(() =>
            {
                // Interactive authorization runs through the dispatcher, and the result is stored
                // under the configuration name right away, so later lookups in
                // GetTokenForConfigCoreAsync find it.
                authorization = _oAuthService.PerformUserAuthorization("CYLATROCloud", TimeSpan.FromMinutes(2), true);
                newToken = _oAuthTokenRepo.AddOrUpdateForConfiguration("CYLATROCloud", authorization);
            }, true);
        }

        if (newToken is not null)
        {
            // The token is looked up again by its key with a two-minute limit instead of returning
            // newToken directly. The method returns null when neither flow produced a token.
            return _oAuthService.GetValidTokenSync(newToken.Key, TimeSpan.FromMinutes(2));
        }
        return null;
    }

    public async Task<IOAuthToken?> GetTokenForConfigAsync(CancellationToken cancellationToken)
    {
        var token = await GetTokenForConfigCoreAsync(cancellationToken).ConfigureAwait(false);
        LogTokenClaims(token);
        return token;
    }

    private async Task<IOAuthToken?> GetTokenForConfigCoreAsync(CancellationToken cancellationToken)
    {
        var existingTokens = _oAuthTokenRepo.GetByConfiguration("CYLATROCloud").ToList();

        // The stored count decides the path. With two tokens, both are deleted and a new one is
        // acquired below. With one token, it is returned as stored. With none, acquisition starts
        // straight away.
        if (existingTokens is { Count: > 1 })
        {
            // More than one token for this config, which is not supported.
            _oAuthTokenRepo.DeleteByConfiguration("CYLATROCloud");
        }
        else if (existingTokens is { Count: 1 })
        {
            return existingTokens.First();
        }

        // If the result is empty, create a new one.
        try
        {
            // The new flow allows 20 minutes to obtain a token and the old flow 5.
            if (_featureFlagService.IsFeatureActivated(WawiCloudConnectFeatures.CloudConnectedV2))
            {
                // New flow
                return await _oAuthMachineToMachineTokenService.GetOrCreatePersistedTokenAsync(
                    "CYLATROCloud",
                    TimeSpan.FromMinutes(20), cancellationToken).ConfigureAwait(false);
            }
            else
            {
                // Old flow
                return await _oAuthService.GetSingleConfigurationTokenAsync(
                    "CYLATROCloud",
                    TimeSpan.FromMinutes(5), cancellationToken).ConfigureAwait(false);
            }
        }
        catch (OAuthException ex)
        {
            // Only OAuthException becomes a null result; every other exception reaches the caller.
            _logger.LogWarning(ex, "Failed to acquire OAuth token for config '{ConfigName}'", "CYLATROCloud");
            return null;
        }
    }

    public async Task<IOAuthToken?> RefreshTokenAsync(CancellationToken cancellationToken)
    {
        var token = await RefreshTokenCoreAsync(cancellationToken).ConfigureAwait(false);
        LogTokenClaims(token);
        return token;
    }

    private async Task<IOAuthToken?> RefreshTokenCoreAsync(CancellationToken cancellationToken)
    {
        // The new flow refreshes even when no token is stored; only the old flow depends on the
        // repository entry.
        if (_featureFlagService.IsFeatureActivated(WawiCloudConnectFeatures.CloudConnectedV2))
        {
            // New flow
            return await _oAuthMachineToMachineTokenService.ForceRefreshPersistedTokenAsync("CYLATROCloud", cancellationToken).ConfigureAwait(false);
        }
        else
        {
            // Old flow
            var existingToken = _oAuthTokenRepo.GetByConfiguration("CYLATROCloud").SingleOrDefault();
            // SingleOrDefault returns null when nothing is stored and throws when more than one
            // token exists for the configuration.
            if (existingToken is null)
            {
                return null;
            }

            var refreshedToken = (IOAuthToken)await _oAuthService.RefreshTokenAsync(existingToken.Key, cancellationToken).ConfigureAwait(false);

            // Storing the refreshed token replaces the old one, so the next lookup gets the
            // refreshed token.
            return _oAuthTokenRepo.AddOrUpdateForConfiguration("CYLATROCloud", refreshedToken);
        }
    }

    public void DeleteByConfiguration()
    {
        // Tokens are removed under both flows; only the new flow also rewrites the stored
        // configuration.
        _oAuthTokenRepo.DeleteByConfiguration("CYLATROCloud");

        if (_featureFlagService.IsFeatureActivated(WawiCloudConnectFeatures.CloudConnectedV2))
        {
            var oAuthConfig = _oAuthConfigRepo.GetById("CYLATROCloud")!;
            var updateable = new OAuthConfig(oAuthConfig, oAuthConfig.ClientId, null);
            _oAuthConfigRepo.Update(updateable);
        }
    }

    /// <summary>
    /// Decodes the JWT payload of the access token (no signature verification — the point is to inspect
    /// what was presented) and logs the client id claim, and all claims at debug level, so a support log
    /// shows directly which client a token actually belongs to.
    /// </summary>
    private void LogTokenClaims(IOAuthToken? token)
    {
        // Nothing is logged for a null token or a blank access token.
        if (string.IsNullOrWhiteSpace(token?.AccessToken))
        {
            return;
        }

        try
        {
            var handler = new JwtSecurityTokenHandler();
            // Opaque, non-JWT access tokens are skipped without logging.
            if (!handler.CanReadToken(token.AccessToken))
            {
                return;
            }

            var jwt = handler.ReadJwtToken(token.AccessToken);

            // The first claim of any of the three types wins, in the order the token lists its
            // claims.
            var clientId = jwt.Claims
                .FirstOrDefault(c => c.Type is "client_id" or "azp" or "appid")
                ?.Value;

            _logger.LogInformation(
                "OAuth access token ClientId (client_id/azp/appid claim) = {ClientId}",
                clientId ?? "<none>");

            // The claim summary is only built when debug logging is on, which avoids the string
            // work otherwise.
            if (!_logger.IsEnabled(LogLevel.Debug))
            {
                return;
            }

            // Produces text such as "sub=42, scope=api", one Type=Value entry per claim.
            var claimsSummary = string.Join(", ", jwt.Claims.Select(c => $"{c.Type}={c.Value}"));
            _logger.LogDebug("OAuth access token claims: {Claims}", claimsSummary);
        }
        catch (Exception ex)
        {
            // Strictly best-effort diagnostics: never let logging break token handling.
            _logger.LogWarning(ex, "Failed to log OAuth access token claims for diagnostics; this does not affect the token itself.");
        }
    }
}
