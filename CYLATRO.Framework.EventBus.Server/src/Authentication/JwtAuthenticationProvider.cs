/*
 * Authenticates broker clients whose password is a JWT. CanAuthenticate does a cheap shape check
 * first. AuthenticateAsync then parses the username as a tenant GUID and reads the token
 * unvalidated to get its issuer and key id. It checks that issuer against configuration or a fixed
 * host, then fetches the matching key through the issuer's OpenID discovery document and JWKS. The
 * token handler validates the signature, the issuer and, per options, the audience and lifetime,
 * and AppId, TenantId and AppVersion claims are added if they are absent. Each failure logs, tags
 * the tracing activity and returns null instead of throwing, and keys are fetched over HTTP on
 * every call with no caching.
 */
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Principal;
using CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

namespace CYLATRO.Framework.EventBus.Server.Authentication;

/// <summary>
/// Authentication provider which supports JWT (JSON Web Token) based authentication. Validates tokens against issuer JWKS endpoints.
/// </summary>
internal sealed class JwtAuthenticationProvider : IAuthenticationProvider
{
    /// <summary>
    /// Static, so every instance and every call shares one client for the discovery and JWKS
    /// requests; time limits per request come from the linked cancellation token in
    /// GetSigningKeyAsync, not from this client.
    /// </summary>
    private static readonly HttpClient _jwksHttpClient = new();
    private readonly JwtAuthenticationOptions _options;
    private readonly ILogger<JwtAuthenticationProvider> _logger;
    private readonly IConfiguration _configuration;
    /// <summary>
    /// One handler serves both the unvalidated read in AuthenticateAsync and the full validation in
    /// ValidateTokenAndBuildPrincipal.
    /// </summary>
    private readonly JwtSecurityTokenHandler _tokenHandler;

    public JwtAuthenticationProvider(
        IOptions<JwtAuthenticationOptions> options,
        ILogger<JwtAuthenticationProvider> logger,
        IConfiguration configuration,
        AuthenticationMetrics metrics)
    {
        ArgumentNullException.ThrowIfNull(options, nameof(options));
        ArgumentNullException.ThrowIfNull(logger, nameof(logger));
        ArgumentNullException.ThrowIfNull(configuration, nameof(configuration));
        ArgumentNullException.ThrowIfNull(metrics, nameof(metrics));

        // options.Value is captured once here, so this instance keeps the option values it was
        // built with.
        this._options = options.Value ?? throw new ArgumentNullException(nameof(options), "Options value cannot be null.");
        this._logger = logger;
        this._configuration = configuration;
        this._tokenHandler = new JwtSecurityTokenHandler();
    }

    /// <summary>
    /// Returns true only when the provider is enabled and the password splits into three segments
    /// made of letters, digits, '-' or '_'; "aaa.bbb.ccc" passes while "a.b" or "user:pass" fail. A
    /// segment can be empty, as in "a..c", because All over no characters is true, so real parsing
    /// is left to AuthenticateAsync.
    /// </summary>
    public bool CanAuthenticate(string password)
    {
        // Validates the password contains exactly 2 dots (header.payload.signature = 3 parts)
        // This ensures the format matches JWT structure: base64url(header).base64url(payload).base64url(signature)
        
        if (string.IsNullOrWhiteSpace(password))
        {
            return false;
        }

        if (!this._options.Enabled)
        {
            return false;
        }

        // JWT must have exactly 2 dots
        var parts = password.Split('.');
        if (parts.Length != 3)
        {
            return false;
        }

        // Validate that parts contain only Base64url characters
        // This is a quick pre-check before attempting full token parsing
        return parts.All(IsBase64Url) && !password.Contains(':');
    }

    private static bool IsBase64Url(string input)
    {
        // Base64url alphabet: A-Z, a-z, 0-9, -, _
        return input.All(c => char.IsLetterOrDigit(c) || c == '-' || c == '_');
    }

    /// <summary>
    /// Works in a fixed order: tenant id, token shape, issuer check, key download, then validation.
    /// The issuer is trusted enough to contact only after IsValidIssuer accepts it. Returns null on
    /// every failure path.
    /// </summary>
    public async Task<IPrincipal?> AuthenticateAsync(
        string clientId,
        string username,
        string password,
        string appId,
        string appVersion,
        CancellationToken cancellationToken)
    {
        // StartActivity yields null when nothing listens to the source, which is why every tag
        // call below is null-conditional.
        using var activity = AuthenticationTracing.ActivitySource.StartActivity(
            "auth.provider.jwt",
            ActivityKind.Internal);

        activity?.SetTag("auth.client.id", clientId);
        activity?.SetTag("auth.username", username ?? "(empty)");
        activity?.SetTag("auth.provider", "JWT");

        if (!this._options.Enabled)
        {
            this._logger.LogWarning("JWT authentication is disabled but was attempted for client {ClientId}", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, "JWT authentication disabled");
            return null;
        }

        // The username carries the tenant id, so a null, empty or non-GUID username such as "abc"
        // stops here, and a GUID string becomes tenantId for the claims.
        if (!Guid.TryParse(username, out var tenantId))
        {
            this._logger.LogWarning("JWT authentication failed for client {ClientId}: Empty tenantId", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, "Invalid tenantId");
            return null;
        }

        // Checked again because AuthenticateAsync does not rely on CanAuthenticate having been
        // called first.
        if (string.IsNullOrWhiteSpace(password))
        {
            this._logger.LogWarning("JWT authentication failed for client {ClientId}: Empty credential", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, "Empty token");
            return null;
        }

        // Looked up on each call rather than cached; when Cloud:Issuer:Url is missing this is
        // null, and IsValidIssuer falls back to its host rule.
        var expectedIssuer = this._configuration.GetSection("Cloud:Issuer").GetValue<Uri>("Url", null);
        activity?.SetTag("auth.jwt.tenant_id", tenantId.ToString());

        JwtSecurityToken token;
        try
        {
            // ReadJwtToken only decodes the header and payload without checking the signature, so
            // the issuer and kid used below are unverified until ValidateToken runs.
            token = this._tokenHandler.ReadJwtToken(password);
        }
        catch (Exception ex)
        {
            this._logger.LogWarning(ex, "JWT authentication failed for client {ClientId}: Invalid token format", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetTag("auth.jwt.error", "invalid_format");
            activity?.SetStatus(ActivityStatusCode.Error, "Invalid token format");
            activity?.AddException(ex);
            return null;
        }

        var tokenIssuer = token.Issuer;
        // This must precede GetSigningKeyAsync, since the issuer string is turned into the
        // discovery URL that gets requested.
        if (!IsValidIssuer(tokenIssuer, expectedIssuer))
        {
            this._logger.LogWarning(
                "JWT authentication failed for client {ClientId}: Invalid issuer. TokenIssuer={TokenIssuer}, ConfiguredIssuer={ConfiguredIssuer}",
                clientId,
                tokenIssuer,
                expectedIssuer?.ToString() ?? "(none)");

            activity?.SetTag("auth.result", "failed");
            activity?.SetTag("auth.jwt.error", "invalid_issuer");
            activity?.SetTag("auth.jwt.issuer", tokenIssuer);
            activity?.SetStatus(ActivityStatusCode.Error, "Invalid issuer");
            return null;
        }

        activity?.SetTag("auth.jwt.issuer", tokenIssuer);

        // The null-forgiving operator holds because IsValidIssuer returns false for a null or
        // whitespace issuer.
        var signingKey = await this.GetSigningKeyAsync(tokenIssuer!, token.Header.Kid, cancellationToken).ConfigureAwait(false);

        if (signingKey == null)
        {
            this._logger.LogWarning(
                "JWT authentication failed for client {ClientId}: Unable to retrieve signing key for kid={Kid}",
                clientId,
                token.Header.Kid);

            activity?.SetTag("auth.result", "failed");
            activity?.SetTag("auth.jwt.error", "signing_key_not_found");
            activity?.SetStatus(ActivityStatusCode.Error, "Signing key not found");
            return null;
        }

        // Pins validation to the issuer accepted above and to the single JWKS key.
        // ClockSkewSeconds widens the lifetime window, so with 30 a token up to 30 seconds past
        // its expiry still validates when ValidateLifetime is on.
        var validationParameters = new TokenValidationParameters
        {
            ValidateIssuer = true,
            ValidIssuer = tokenIssuer?.TrimEnd('/'),
            ValidateAudience = this._options.ValidateAudience,
            ValidAudience = this._options.ValidAudience,
            ValidateLifetime = this._options.ValidateLifetime,
            ValidateIssuerSigningKey = true,
            IssuerSigningKey = signingKey,
            ClockSkew = TimeSpan.FromSeconds(this._options.ClockSkewSeconds)
        };

        activity?.SetTag("auth.jwt.validate_audience", this._options.ValidateAudience);
        activity?.SetTag("auth.jwt.validate_lifetime", this._options.ValidateLifetime);

        var principal = this.ValidateTokenAndBuildPrincipal(clientId, username, password, appId, appVersion, tenantId, validationParameters, activity);

        return principal;
    }

    /// <summary>
    /// Runs the full validation and maps each exception type to its own error tag. The catch order
    /// matters: the expired and invalid-signature exceptions derive from SecurityTokenException, so
    /// they must be caught before the general clause.
    /// </summary>
    private IPrincipal? ValidateTokenAndBuildPrincipal(
        string clientId,
        string username,
        string password,
        string appId,
        string appVersion,
        Guid tenantId,
        TokenValidationParameters validationParameters,
        Activity? activity)
    {
        try
        {
            var principal = this._tokenHandler.ValidateToken(password, validationParameters, out var validatedToken);

            // Rejects an identity that reports itself unauthenticated; a null Identity passes,
            // since null == false is false.
            if (principal == null || principal.Identity?.IsAuthenticated == false)
            {
                this._logger.LogWarning("JWT authentication failed for client {ClientId}: Token validation succeeded but no authenticated identity", clientId);

                activity?.SetTag("auth.result", "failed");
                activity?.SetStatus(ActivityStatusCode.Error, "No authenticated identity");
                return null;
            }

            // Claims are added to the returned principal in place, so the caller sees them without
            // any further lookup.
            AugmentPrincipalClaims(principal, appId, appVersion, tenantId);

            activity?.SetTag("auth.result", "success");
            activity?.SetTag("auth.method", "jwt");
            activity?.SetStatus(ActivityStatusCode.Ok);

            this._logger.LogInformation(
                "User '{UserName}' authenticated successfully via JWT for client {ClientId}",
                username,
                clientId);

            return principal;
        }
        catch (SecurityTokenExpiredException ex)
        {
            this._logger.LogWarning(ex, "JWT authentication failed for client {ClientId}: Token expired", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetTag("auth.jwt.error", "token_expired");
            activity?.SetStatus(ActivityStatusCode.Error, "Token expired");
            activity?.AddException(ex);
            return null;
        }
        catch (SecurityTokenInvalidSignatureException ex)
        {
            this._logger.LogWarning(ex, "JWT authentication failed for client {ClientId}: Invalid signature", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetTag("auth.jwt.error", "invalid_signature");
            activity?.SetStatus(ActivityStatusCode.Error, "Invalid signature");
            activity?.AddException(ex);
            return null;
        }
        catch (SecurityTokenException ex)
        {
            this._logger.LogWarning(ex, "JWT authentication failed for client {ClientId}: Invalid token", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetTag("auth.jwt.error", "invalid_token");
            activity?.SetStatus(ActivityStatusCode.Error, "Invalid token");
            activity?.AddException(ex);
            return null;
        }
        catch (Exception ex)
        {
            this._logger.LogError(ex, "Unexpected error during JWT authentication for client {ClientId}", clientId);
            activity?.SetTag("auth.result", "failed");
            activity?.SetTag("auth.jwt.error", "unexpected_error");
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            return null;
        }
    }

    /// <summary>
    /// Adds a claim only when the token has none of that type, so a TenantId claim inside the token
    /// wins even if it differs from the username GUID. AppId and AppVersion are skipped when blank,
    /// and a missing TenantId is always added. Nothing is added when the primary Identity is not a
    /// ClaimsIdentity.
    /// </summary>
    private static void AugmentPrincipalClaims(ClaimsPrincipal claimsPrincipal, string appId, string appVersion, Guid tenantId)
    {
        if (!string.IsNullOrWhiteSpace(appId) && !claimsPrincipal.HasClaim(c => c.Type == "AppId"))
        {
            if (claimsPrincipal.Identity is ClaimsIdentity identity)
            {
                identity.AddClaim(new Claim("AppId", appId));
            }
        }

        if (!claimsPrincipal.HasClaim(c => c.Type == "TenantId"))
        {
            if (claimsPrincipal.Identity is ClaimsIdentity identity)
            {
                identity.AddClaim(new Claim("TenantId", tenantId.ToString()));
            }
        }

        if (!string.IsNullOrWhiteSpace(appVersion) && !claimsPrincipal.HasClaim(c => c.Type == "AppVersion"))
        {
            if (claimsPrincipal.Identity is ClaimsIdentity identity)
            {
                identity.AddClaim(new Claim("AppVersion", appVersion));
            }
        }
    }

    /// <summary>
    /// With a configured issuer, both sides lose their trailing slashes and are compared ignoring
    /// case, so a configured value ending in '/' matches the same issuer written without it in
    /// another letter case. Without one, an absolute URI is accepted by host alone.
    /// </summary>
    private bool IsValidIssuer(string? tokenIssuer, Uri? configuredIssuer)
    {
        if (string.IsNullOrWhiteSpace(tokenIssuer))
        {
            return false;
        }

        if (configuredIssuer != null)
        {
            var normalizedConfigured = configuredIssuer.ToString().TrimEnd('/');
            var normalizedToken = tokenIssuer.TrimEnd('/');
            return string.Equals(normalizedConfigured, normalizedToken, StringComparison.OrdinalIgnoreCase);
        }

        // Fallback: check if it's a known cloud issuer host
        if (Uri.TryCreate(tokenIssuer, UriKind.Absolute, out var uri))
        {
            var host = uri.Host.ToLowerInvariant();
            // The leading dot in the suffix means only true subdomains match, not a host that
            // merely ends in the same letters.
            return host == "auth-provider.example" || host.EndsWith(".auth-provider.example", StringComparison.OrdinalIgnoreCase);
        }

        return false;
    }

    /// <summary>
    /// Resolves the key in two requests, the discovery document and then the JWKS, and returns null
    /// without any request when the header has no kid. Any exception, including timeout,
    /// cancellation, HTTP or JSON errors, is logged and turned into null, which AuthenticateAsync
    /// reports as signing_key_not_found.
    /// </summary>
    private async Task<JsonWebKey?> GetSigningKeyAsync(string issuer, string? keyId, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(keyId))
        {
            this._logger.LogWarning("No key ID (kid) found in JWT header");
            return null;
        }

        try
        {
            using var requestCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // One ten-second limit covers both requests together, and the caller's token can still
            // cancel earlier.
            requestCts.CancelAfter(TimeSpan.FromSeconds(10));

            var jwksUri = await this.GetJwksUriAsync(issuer, requestCts.Token).ConfigureAwait(false);

            if (jwksUri == null)
            {
                return null;
            }

            var keysJson = await _jwksHttpClient.GetStringAsync(jwksUri, requestCts.Token).ConfigureAwait(false);
            var jsonWebKeySet = new JsonWebKeySet(keysJson);
            // Kid comparison is ordinal and case-sensitive, and the first key with that kid wins.
            var matchingKey = jsonWebKeySet.Keys.FirstOrDefault(k => k.Kid == keyId);

            if (matchingKey == null)
            {
                this._logger.LogWarning("Signing key with kid={Kid} not found in JWKS from {JwksUri}", keyId, jwksUri);
            }

            return matchingKey;
        }
        catch (Exception ex)
        {
            this._logger.LogError(ex, "Failed to retrieve signing keys from issuer {Issuer}", issuer);
            return null;
        }
    }

    /// <summary>
    /// Builds the discovery address beneath the issuer path, so an issuer of host/tenant, with or
    /// without a trailing slash, resolves to host/tenant/.well-known/openid-configuration. Request
    /// and parse errors propagate to GetSigningKeyAsync.
    /// </summary>
    private async Task<Uri?> GetJwksUriAsync(string issuer, CancellationToken cancellationToken)
    {
        // The trailing '/' is needed because relative resolution would otherwise replace the last
        // path segment instead of extending it.
        var baseUri = new Uri(issuer.TrimEnd('/') + "/");
        var discoveryUri = new Uri(baseUri, ".well-known/openid-configuration");

        var configJson = await _jwksHttpClient.GetStringAsync(discoveryUri, cancellationToken).ConfigureAwait(false);

        using var configDoc = System.Text.Json.JsonDocument.Parse(configJson);

        if (configDoc.RootElement.TryGetProperty("jwks_uri", out var jwksUriElement))
        {
            var jwksUriString = jwksUriElement.GetString();

            if (jwksUriString != null)
            {
                // A relative or malformed jwks_uri throws here and ends up as null through the
                // catch in GetSigningKeyAsync.
                return new Uri(jwksUriString);
            }
        }

        this._logger.LogWarning(
            "OpenID configuration for issuer {Issuer} at {DiscoveryUri} does not contain a jwks_uri",
            issuer,
            discoveryUri);

        return null;
    }
}
