using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using CYLATRO.Framework.Database;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;

namespace CYLATRO.Framework.EventBus.Server.Authentication;

/// <summary>
/// Prüft die vom MQTT-Client angebotenen Zugangsdaten über das Anmeldeverfahren des
/// Servers selbst.
///
/// Es wird eine eigene Anmeldung mit den angebotenen Zugangsdaten aufgebaut, ohne
/// Verbindungspool.
/// </summary>
internal sealed class SqlServerCredentialValidator : ISqlCredentialValidator
{
    /// <summary>
    /// Fehlversuche werden nur kurz festgehalten. Nach Ablauf dieser Zeit wird der
    /// Server wieder gefragt.
    /// </summary>
    private static readonly TimeSpan FailureCacheDuration = TimeSpan.FromSeconds(30);

    /// <summary>
    /// Upper bound on remembered rejections; reaching it triggers a sweep of expired entries before
    /// a new one is stored.
    /// </summary>
    private const int MaxCachedFailures = 1000;

    private readonly IDatabaseSettingsProvider _databaseSettingsProvider;
    private readonly ILogger<SqlServerCredentialValidator> _logger;
    private readonly TimeProvider _timeProvider;
    private readonly Func<string, CancellationToken, Task<SqlLoginOutcome>> _loginAttempt;
    /// <summary>
    /// Keys are SHA-256 hashes of user name and password, so no plain password is held; entries map
    /// to the time of rejection.
    /// </summary>
    private readonly ConcurrentDictionary<string, DateTimeOffset> _failedAttempts = new(StringComparer.Ordinal);
    /// <summary>
    /// One shared attempt per credential pair; the entry is removed when the attempt finishes, so
    /// later calls start a fresh login.
    /// </summary>
    private readonly ConcurrentDictionary<string, Lazy<Task<bool>>> _inFlight = new(StringComparer.Ordinal);

    public SqlServerCredentialValidator(
        IDatabaseSettingsProvider databaseSettingsProvider,
        ILogger<SqlServerCredentialValidator> logger,
        TimeProvider? timeProvider = null)
        : this(databaseSettingsProvider, logger, timeProvider, null)
    {
    }

    /// <summary>
    /// Ohne <paramref name="loginAttempt"/> wird eine echte Anmeldung am Server aufgebaut.
    /// </summary>
    internal SqlServerCredentialValidator(
        IDatabaseSettingsProvider databaseSettingsProvider,
        ILogger<SqlServerCredentialValidator> logger,
        TimeProvider? timeProvider,
        Func<string, CancellationToken, Task<SqlLoginOutcome>>? loginAttempt)
    {
        ArgumentNullException.ThrowIfNull(databaseSettingsProvider);
        ArgumentNullException.ThrowIfNull(logger);

        _databaseSettingsProvider = databaseSettingsProvider;
        _logger = logger;
        _timeProvider = timeProvider ?? TimeProvider.System;
        // Without an injected attempt, a real connection is opened against the server.
        _loginAttempt = loginAttempt ?? TryLoginAsync;
    }

    public Task<bool> ValidateAsync(string username, string password, CancellationToken cancellationToken = default)
    {
        // Checked here, before the async part, so bad arguments throw synchronously instead of
        // surfacing through the returned task.
        ArgumentException.ThrowIfNullOrWhiteSpace(username);
        ArgumentException.ThrowIfNullOrEmpty(password);

        return ValidateCoreAsync(username, password, cancellationToken);
    }

    private async Task<bool> ValidateCoreAsync(string username, string password, CancellationToken cancellationToken)
    {
        var cacheKey = BuildCacheKey(username, password);

        if (WasRecentlyRejected(cacheKey))
        {
            _logger.LogDebug(
                "SQL-Anmeldung für '{Username}' wurde kürzlich abgelehnt und wird nicht erneut geprüft",
                username);

            return false;
        }

        // Mehrere Clients bieten meist dieselben Werte an. Die gleiche Prüfung läuft nur
        // einmal, alle anderen warten auf ihr Ergebnis.
        var attempt = _inFlight.GetOrAdd(cacheKey, key => new Lazy<Task<bool>>(() => RunAttemptAsync(key, username, password)));

        // Cancellation only stops this caller's wait; the shared attempt keeps running for the
        // others.
        return await attempt.Value.WaitAsync(cancellationToken).ConfigureAwait(false);
    }

    private async Task<bool> RunAttemptAsync(string cacheKey, string username, string password)
    {
        try
        {
            // CancellationToken.None because the attempt is shared: one caller cancelling must not
            // fail it for everyone else waiting.
            var settings = await _databaseSettingsProvider.GetAsync(CancellationToken.None).ConfigureAwait(false);

            // The configured connection string supplies server and other settings; only the
            // credentials, catalog and pooling are replaced.
            var builder = new SqlConnectionStringBuilder(settings.GetConnectionString("CYLATRO.MessageBroker"))
            {
                IntegratedSecurity = false,
                UserID              = username,
                Password            = password,
                InitialCatalog      = "master",
                Pooling             = false,
                ConnectTimeout      = 5
            };

            var outcome = await _loginAttempt(builder.ConnectionString, CancellationToken.None).ConfigureAwait(false);

            if (outcome == SqlLoginOutcome.Accepted)
            {
                // A success clears any earlier rejection for the same pair.
                _failedAttempts.TryRemove(cacheKey, out _);
                _logger.LogInformation("SQL Server hat die Anmeldung von '{Username}' akzeptiert", username);

                return true;
            }

            if (outcome == SqlLoginOutcome.Rejected)
            {
                RememberRejected(cacheKey);
                _logger.LogWarning("SQL Server hat die Anmeldung von '{Username}' abgelehnt", username);

                return false;
            }

            // Only Unavailable reaches here; it is not remembered, so the next call asks the
            // server again.
            _logger.LogWarning(
                "Die Anmeldung von '{Username}' konnte am SQL Server nicht geprüft werden (Server nicht erreichbar)",
                username);

            // Ist der Server nicht erreichbar, wird die Anmeldung ausgeschlagen.
            return false;
        }
        finally
        {
            // Runs on success, rejection and exception alike, so a failed attempt never stays
            // cached for waiting callers.
            _inFlight.TryRemove(cacheKey, out _);
        }
    }

    /// <summary>
    /// Baut eine eigene Anmeldung mit den angegebenen Zugangsdaten auf und löst sie
    /// wieder.
    /// </summary>
    private static async Task<SqlLoginOutcome> TryLoginAsync(string connectionString, CancellationToken cancellationToken)
    {
        try
        {
            await using var connection = new SqlConnection(connectionString);
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);

            return SqlLoginOutcome.Accepted;
        }
        catch (SqlException ex)
        {
            // Only the listed login errors count as a rejection; every other SqlException is
            // treated as the server being unavailable. Other exception types propagate.
            return IsAuthenticationRejection(ex.Number) ? SqlLoginOutcome.Rejected : SqlLoginOutcome.Unavailable;
        }
    }

    internal static bool IsAuthenticationRejection(int errorNumber)
    {
        // 18452: Anmeldung aus nicht vertrauenswürdiger Domäne — 18456: Anmeldung fehlgeschlagen,
        // 18486/18487/18488: Konto gesperrt, Kennwort abgelaufen bzw. Kennwort muss geändert werden.
        return errorNumber is 18452 or 18456 or >= 18486 and <= 18488;
    }

    private static string BuildCacheKey(string username, string password)
    {
        // The NUL separator keeps pairs like "ab"+"c" and "a"+"bc" from producing the same key.
        var bytes = System.Security.Cryptography.SHA256.HashData(Encoding.UTF8.GetBytes(username + "\0" + password));
        return Convert.ToHexString(bytes);
    }

    private bool WasRecentlyRejected(string cacheKey)
    {
        if (!_failedAttempts.TryGetValue(cacheKey, out var rejectedAt))
        {
            return false;
        }

        // Expired entries are not removed here; they simply stop counting and are swept in
        // RememberRejected.
        return _timeProvider.GetUtcNow() - rejectedAt < FailureCacheDuration;
    }

    private void RememberRejected(string cacheKey)
    {
        var now = _timeProvider.GetUtcNow();

        // Ein Fehlversuch nach der Prüfung darf die Liste nicht unbegrenzt wachsen lassen.
        if (_failedAttempts.Count >= MaxCachedFailures)
        {
            // ToList takes a snapshot so entries can be removed while iterating a dictionary other
            // threads may also change.
            foreach (var entry in _failedAttempts.Where(entry => now - entry.Value >= FailureCacheDuration).Select(entry => entry.Key).ToList())
            {
                _failedAttempts.TryRemove(entry, out _);
            }

            // Wenn es mehr dauerhaft abgelehnte Schlüssel gibt als der Speicher vorsieht,
            // gibt es keine mit abgelaufener Frist. Alles verwerfen und neu aufbauen.
            if (_failedAttempts.Count >= MaxCachedFailures)
            {
                // Clearing lets every remembered pair be asked again, trading the cache for a
                // fixed memory bound.
                _failedAttempts.Clear();
            }
        }

        // Overwrites an older timestamp, so a repeated rejection restarts the 30-second window.
        _failedAttempts[cacheKey] = now;
    }
}

internal enum SqlLoginOutcome
{
    /// <summary>Der Server hat die Anmeldung akzeptiert.</summary>
    Accepted,

    /// <summary>Der Server hat die Anmeldung abgelehnt.</summary>
    Rejected,

    /// <summary>Der Server war nicht erreichbar oder es trat ein anderer Fehler auf.</summary>
    Unavailable,
}
