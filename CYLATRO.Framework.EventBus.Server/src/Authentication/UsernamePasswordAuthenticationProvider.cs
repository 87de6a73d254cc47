/*
 * Authenticates MQTT clients by username and password and returns a claims principal, or null on
 * any failure. CanAuthenticate declines blank passwords and passwords containing a dot.
 * AuthenticateAsync tries three paths in a fixed order: the login held in the database settings,
 * then a SQL Server login for users absent from the configured list (only when a validator is
 * injected), then the configured users and their hashed passwords. Every successful path goes
 * through BuildPrincipal with its own authentication type, and the tracing activity records the
 * result and method before it is disposed in the finally block.
 */
using System.Diagnostics;
using System.Security.Claims;
using System.Security.Principal;
using CYLATRO.Framework.Database;
using CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace CYLATRO.Framework.EventBus.Server.Authentication;

internal sealed class UsernamePasswordAuthenticationProvider : IAuthenticationProvider
{
    private readonly IOptionsMonitor<MqttSettingOptions>        _options;
    private readonly ILogger<UsernamePasswordAuthenticationProvider> _logger;
    private readonly IDatabaseSettingsProvider      _databaseSettingsProvider;
    /// <summary>
    /// Optional; when null the SQL Server step is skipped, so an unconfigured user can only succeed
    /// by matching the database settings login.
    /// </summary>
    private readonly ISqlCredentialValidator?       _sqlCredentialValidator;

    public UsernamePasswordAuthenticationProvider(
        IOptionsMonitor<MqttSettingOptions>              options,
        ILogger<UsernamePasswordAuthenticationProvider>  logger,
        IDatabaseSettingsProvider                        databaseSettingsProvider,
        AuthenticationMetrics                            metrics,
        ISqlCredentialValidator?                         sqlCredentialValidator = null)
    {
        ArgumentNullException.ThrowIfNull(options);
        ArgumentNullException.ThrowIfNull(logger);
        ArgumentNullException.ThrowIfNull(databaseSettingsProvider);
        ArgumentNullException.ThrowIfNull(metrics);

        _options                  = options;
        _logger                   = logger;
        _databaseSettingsProvider = databaseSettingsProvider;
        _sqlCredentialValidator   = sqlCredentialValidator;
    }

    /// <summary>
    /// Examples: "  " gives false, "abc.def" gives false, "secret" gives true; any password with a
    /// dot is declined here, whatever its form.
    /// </summary>
    public bool CanAuthenticate(string password)
    {
        // Provider can authenticate if password is provided and not JWT
        if (string.IsNullOrWhiteSpace(password))
        {
            return false;
        }

        // If it looks like a JWT (has dots), let JWT provider handle it
        return !password.Contains('.');
    }

    public async Task<IPrincipal?> AuthenticateAsync(
        string clientId, 
        string username, 
        string password, 
        string appId, 
        string appVersion, 
        CancellationToken cancellationToken)
    {
        // StartActivity can return null when nothing listens to the source, which is why every use
        // below goes through the null-conditional operator.
        var activity = AuthenticationTracing.ActivitySource.StartActivity("auth.provider.username_password", ActivityKind.Internal);
        try
        {
            activity?.SetTag("auth.client.id", clientId);
            // A null username is tagged as "(empty)" and then rejected by the blank check that
            // follows.
            activity?.SetTag("auth.username", username ?? "(empty)");
            activity?.SetTag("auth.provider", "UsernamePassword");

            if (string.IsNullOrWhiteSpace(username))
            {
                _logger.LogWarning("Authentication failed for client {ClientId}: Empty username", clientId);
                activity?.SetTag("auth.result", "failed");
                activity?.SetStatus(ActivityStatusCode.Error, "Empty username");

                return null;
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                _logger.LogWarning("Authentication failed for client {ClientId}: Empty password", clientId);
                activity?.SetTag("auth.result", "failed");
                activity?.SetStatus(ActivityStatusCode.Error, "Empty password");

                return null;
            }

            // First try database authentication
            var databaseSettings = await _databaseSettingsProvider.GetAsync(cancellationToken).ConfigureAwait(false);
            
            // The user name is compared case-insensitively but the password exactly, so "ADMIN"
            // matches a UserId of "admin" only with the identical password. Because this check
            // runs first, the database login succeeds here even if a configured user has the same
            // name.
            if (string.Equals(username, databaseSettings.UserId, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(password, databaseSettings.GetPassword(), StringComparison.Ordinal))
            {
                var databasePrincipal = BuildPrincipal(username, appId, appVersion, "DatabaseAccess");
                activity?.SetTag("auth.result", "success");
                activity?.SetTag("auth.method", "database");
                activity?.SetStatus(ActivityStatusCode.Ok);
                _logger.LogInformation("User '{Username}' authenticated successfully for client {ClientId}", username, clientId);
                return databasePrincipal;
            }

            // Benutzer, die nicht in der Konfiguration stehen, werden am SQL Server
            // geprüft, indem mit den angebotenen Zugangsdaten eine Anmeldung aufgebaut wird.
            if (_sqlCredentialValidator is not null && !IsConfiguredUser(username))
            {
                // Reached only for names that IsConfiguredUser does not find, and that check
                // ignores case, so a configured "Alice" also keeps "alice" away from SQL Server
                // and leaves it to the configuration check.
                var sqlServerPrincipal = await AuthenticateAgainstSqlServerAsync(
                        clientId,
                        username,
                        password,
                        appId,
                        appVersion,
                        activity,
                        cancellationToken)
                    .ConfigureAwait(false);

                // A rejected or unreachable SQL Server login falls through; for an unconfigured
                // user the configuration check then ends in "User not found", which sets the
                // failure tags.
                if (sqlServerPrincipal is not null)
                {
                    return sqlServerPrincipal;
                }
            }

            // Then try configuration-based authentication
            var configurationPrincipal = await AuthenticateFromConfiguration(clientId, username, password, appId, appVersion, activity).ConfigureAwait(false);

            // Null here covers every failure reason; the reason shows only in the log and the
            // activity status.
            return configurationPrincipal;
        }
        finally
        {
            activity?.Dispose();
        }
    }

    private bool IsConfiguredUser(string username)
    {
        // Users may be null; the comparison with true turns a null sequence into "not configured".
        var users = _options.CurrentValue.Users.Values;

        return users?.Any(user => string.Equals(user.Username, username, StringComparison.OrdinalIgnoreCase)) == true;
    }

    /// <summary>
    /// Requires a non-null validator, which the caller has already checked. On rejection it returns
    /// null without setting any tags, so the configuration path that runs next records the failure.
    /// </summary>
    private async Task<IPrincipal?> AuthenticateAgainstSqlServerAsync(
        string clientId,
        string username,
        string password,
        string appId,
        string appVersion,
        Activity? activity,
        CancellationToken cancellationToken)
    {
        // Die Anmeldung wird geprüft, indem sich der Server mit den angebotenen
        // Zugangsdaten anmeldet.
        var accepted = await _sqlCredentialValidator!
            .ValidateAsync(username, password, cancellationToken)
            .ConfigureAwait(false);

        if (!accepted)
        {
            return null;
        }

        activity?.SetTag("auth.result", "success");
        activity?.SetTag("auth.method", "sqlserver");
        activity?.SetStatus(ActivityStatusCode.Ok);

        _logger.LogInformation(
            "User '{Username}' authenticated successfully via SQL Server for client {ClientId}",
            username,
            clientId);

        return BuildPrincipal(username, appId, appVersion, "SqlServerLogin");
    }

    /// <summary>
    /// Contains no await, so every result is an already completed task and the whole check runs
    /// synchronously.
    /// </summary>
    private Task<IPrincipal?> AuthenticateFromConfiguration(
        string clientId, 
        string username, 
        string password, 
        string appId, 
        string appVersion, 
        Activity? activity)
    {
        var users = _options.CurrentValue.Users.Values;
        // Matches the name exactly, case included, unlike the two earlier checks; if several
        // entries share a name, the first one in enumeration order is used.
        var user = users?.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.Ordinal));
        
        if (user is null)
        {
            _logger.LogWarning("Authentication failed for client {ClientId}: User '{Username}' not found", clientId, username);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, "User not found");
            return Task.FromResult<IPrincipal?>(null);
        }

        // A disabled user is refused even when the password would be correct, because this check
        // comes before verification.
        if (!user.IsEnabled)
        {
            _logger.LogWarning("Authentication failed for client {ClientId}: User '{Username}' is disabled", clientId, username);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, "User disabled");
            return Task.FromResult<IPrincipal?>(null);
        }

        // A user without a stored hash is refused before PasswordHasher is called, so
        // VerifyPassword never receives a blank hash.
        if (string.IsNullOrWhiteSpace(user.HashedPassword))
        {
            _logger.LogWarning("Authentication failed for client {ClientId}: User '{Username}' has no password configured", clientId, username);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, "No password configured");
            return Task.FromResult<IPrincipal?>(null);
        }

        if (!PasswordHasher.VerifyPassword(password, user.HashedPassword))
        {
            _logger.LogWarning("Authentication failed for client {ClientId}: Invalid password for user '{Username}'", clientId, username);
            activity?.SetTag("auth.result", "failed");
            activity?.SetStatus(ActivityStatusCode.Error, "Invalid password");
            return Task.FromResult<IPrincipal?>(null);
        }

        var principal = BuildPrincipal(username, appId, appVersion, "UsernamePassword");
        activity?.SetTag("auth.result", "success");
        activity?.SetTag("auth.method", "config");
        activity?.SetStatus(ActivityStatusCode.Ok);

        _logger.LogInformation("User '{Username}' authenticated successfully for client {ClientId}", username, clientId);

        return Task.FromResult<IPrincipal?>(principal);
    }

    /// <summary>
    /// Both the name and the name identifier claim carry the username. AppId and AppVersion claims
    /// are added only when non-blank; for example ("bob", "", "1.2", "SqlServerLogin") yields three
    /// claims. Because the authentication type passed in is never empty, the resulting identity
    /// reports IsAuthenticated as true.
    /// </summary>
    private static ClaimsPrincipal BuildPrincipal(string username, string appId, string appVersion, string authenticationType)
    {
        var claims = new List<Claim>
        {
            new(ClaimTypes.Name, username),
            new(ClaimTypes.NameIdentifier, username)
        };

        if (!string.IsNullOrWhiteSpace(appId))
        {
            claims.Add(new Claim("AppId", appId));
        }

        if (!string.IsNullOrWhiteSpace(appVersion))
        {
            claims.Add(new Claim("AppVersion", appVersion));
        }

        var identity = new ClaimsIdentity(claims, authenticationType);
        return new ClaimsPrincipal(identity);
    }
}
