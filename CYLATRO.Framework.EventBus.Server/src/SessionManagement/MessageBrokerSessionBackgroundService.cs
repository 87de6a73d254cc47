using CYLATRO.Framework.EventBus.Mqtt.Abstraction;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;
using CYLATRO.Framework.EventBus.Server.SessionManagement;
using CYLATRO.Framework.EventBus.Server.Abstraction.SessionManagement;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Reflection;
using CYLATRO.Framework.Core.Hosting.Abstractions;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Shared.Versioning;

namespace CYLATRO.Framework.EventBus.Server.SessionManagement;

/// <summary>
/// Background service responsible for managing the MessageBroker session lifecycle,
/// including starting the session on application startup, periodic heartbeat updates,
/// cleanup of timed-out sessions, and closing the session on shutdown.
/// </summary>
/// <remarks>
/// <para>
/// This service ensures proper session management for the EventBus server:
/// <list type="bullet">
/// <item>
/// <term>Startup</term>
/// <description>Creates a new session with the current hostname and process ID</description>
/// </item>
/// <item>
/// <term>Runtime</term>
/// <description>Periodic heartbeat updates (every 30 seconds) and timeout cleanup</description>
/// </item>
/// <item>
/// <term>Shutdown</term>
/// <description>Gracefully closes the session by setting <c>SessionInvalidated</c></description>
/// </item>
/// </list>
/// </para>
/// <para>
/// The service integrates with <see cref="IMessageBrokerSessionManager"/> which handles
/// the actual session operations. This ensures the session is properly tracked
/// throughout the server's lifecycle.
/// </para>
/// </remarks>
internal sealed class MessageBrokerSessionBackgroundService : BackgroundService
{
    /// <summary>
    /// Hardcoded ApplicationId for EventBus MessageBroker.
    /// This is a fixed UUID (v4) that identifies the MessageBroker application.
    /// </summary>
    /// <remarks>
    /// Generated UUID: <c>E3A7B2C1-8D4F-4A1E-9B6C-2F5E7D8A9C4B</c>
    /// Do not change this value.
    /// </remarks>
    private static readonly Guid MessageBrokerApplicationId = Guid.Parse("E3A7B2C1-8D4F-4A1E-9B6C-2F5E7D8A9C4B");

    /// <summary>
    /// The same manager instance is used by the heartbeat loop, the cleanup loop, startup and
    /// shutdown, so its session state is shared across all of them.
    /// </summary>
    private readonly IMessageBrokerSessionManager _sessionManager;
    private readonly IOptions<MqttSettingOptions> _mqttSettings;
    private readonly ApplicationSettings _applicationSettings;
    private readonly ILogger<MessageBrokerSessionBackgroundService> _logger;
    private readonly ReadinessStatus _readinessStatus;
    /// <summary>
    /// The heartbeat must be well below the session timeout: with 30 s against 5 min, about ten
    /// heartbeats in a row can fail before this instance could itself be marked timed out.
    /// </summary>
    private readonly TimeSpan _heartbeatInterval = TimeSpan.FromSeconds(30);
    private readonly TimeSpan _cleanupInterval = TimeSpan.FromMinutes(5);
    /// <summary>
    /// Passed to the cleanup call, so a session is marked timed out only after 5 min without a
    /// heartbeat; raising the heartbeat interval towards this value risks flagging live sessions.
    /// </summary>
    private readonly TimeSpan _sessionTimeout = TimeSpan.FromMinutes(5);

    /// <summary>
    /// Initializes a new instance of the <see cref="MessageBrokerSessionBackgroundService"/> class.
    /// </summary>
    /// <param name="sessionManager">The session manager for handling session operations.</param>
    /// <param name="mqttSettings">The MQTT settings containing external interface configuration.</param>
    /// <param name="applicationSettings">The application settings containing startup configuration.</param>
    /// <param name="logger">The logger instance for diagnostic output.</param>
    /// <param name="readinessStatus">The readiness status providing database availability information.</param>
    /// <exception cref="ArgumentNullException">
    /// Thrown when any required parameter is <see langword="null"/>.
    /// </exception>
    public MessageBrokerSessionBackgroundService(
        IMessageBrokerSessionManager sessionManager,
        IOptions<MqttSettingOptions> mqttSettings,
        ApplicationSettings applicationSettings,
        ILogger<MessageBrokerSessionBackgroundService> logger,
        ReadinessStatus readinessStatus)
    {
        ArgumentNullException.ThrowIfNull(sessionManager);
        ArgumentNullException.ThrowIfNull(mqttSettings);
        ArgumentNullException.ThrowIfNull(applicationSettings);
        ArgumentNullException.ThrowIfNull(logger);
        ArgumentNullException.ThrowIfNull(readinessStatus);

        _sessionManager = sessionManager;
        _mqttSettings = mqttSettings;
        _applicationSettings = applicationSettings;
        _logger = logger;
        _readinessStatus = readinessStatus;
    }

    /// <summary>
    /// Starts the MessageBroker session asynchronously during application startup.
    /// Creates a new session with the current hostname, connection URI, and process ID.
    /// </summary>
    /// <param name="cancellationToken">Token to monitor for cancellation requests.</param>
    /// <returns>A task representing the asynchronous start operation.</returns>
    public override async Task StartAsync(CancellationToken cancellationToken)
    {
        // Every failure here is logged and swallowed, so the host still starts without a session;
        // the heartbeat loop then skips its work because IsSessionRunning stays false.
        try
        {
            // Startup waits at most 30 s for the database; a false result is only logged, and the
            // session start is attempted anyway.
            var databaseAvailable = await _readinessStatus.WaitForCategoryAsync(
                "DatabaseInitialization",
                TimeSpan.FromSeconds(30),
                cancellationToken: cancellationToken).ConfigureAwait(false);

            if (!databaseAvailable)
            {
                _logger.LogWarning("Datenbank wurde nicht innerhalb von 30s bereit - MessageBroker-Session wird trotzdem versucht.");
            }

            // Without startup options the port falls back to 1883, and a port given in the
            // hostname further down overrides this value.
            var port = _applicationSettings.StartupOptions?.ListenPort ?? 1883;
            var listenInterface = _applicationSettings.StartupOptions?.ListenInterface;
            // A wildcard bind address cannot be used to connect, so it is replaced by loopback for
            // the advertised URI.
            if (!string.IsNullOrWhiteSpace(listenInterface) && listenInterface.Equals("0.0.0.0"))
            {
                listenInterface = "127.0.0.1";
            }
            // Precedence is the configured external interface, then the listen interface, then the
            // machine name, so an external interface always wins over local binding.
            var hostname = _mqttSettings.Value.ExternalInterface ?? listenInterface ?? Environment.MachineName;
            var connectionUriBuilder = new UriBuilder();
            connectionUriBuilder.Scheme = _applicationSettings.UseSsl
                ? "mqtts"
                : "mqtt";

            // Example: "broker:8883" splits into ["broker", "8883"], giving host "broker" and port
            // 8883. "::1" splits into ["1"], so it is used unchanged as the host with the
            // configured port.
            var hostnameSplit = hostname.Split(':', StringSplitOptions.RemoveEmptyEntries);
            // Trennen von Host und Port in der Docker-Umgebung, wenn der Port mit angegeben wird.
            if (hostnameSplit.Length == 2 && int.TryParse(hostnameSplit[1], out var parsedPort))
            {
                // TryParse writes to a separate variable, so a failed parse leaves the configured
                // port untouched; only a successful parse reaches this branch.
                port = parsedPort;
                connectionUriBuilder.Host = hostnameSplit[0];
            }
            else
            {
                connectionUriBuilder.Host = hostname;
            }

            // The port is always set explicitly, so the URI never falls back to a scheme default
            // port.
            connectionUriBuilder.Port = port;

            // Create session with current configuration
            var payload = new MessageBrokerSessionPayload
            {
                ConnectionUri = connectionUriBuilder.Uri,
                Version = Assembly.GetEntryAssembly().InformationalVersion().ToNormalizedString(),
                ActiveConnections = 0,
                TotalMessagesProcessed = 0
            };

            // The fixed ApplicationId is what later scopes cleanup and session queries in the
            // manager; every instance of the broker shares it.
            await _sessionManager.StartSessionAsync(
                MessageBrokerApplicationId,
                payload,
                cancellationToken).ConfigureAwait(false);

            _logger.LogInformation(
                "MessageBroker session started successfully (ApplicationId: {ApplicationId}, Hostname: {Hostname}, Port: {Port})",
                MessageBrokerApplicationId, hostname, port);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to start MessageBroker session");
        }

        // The base start, which launches ExecuteAsync, runs only after session setup, so the loops
        // start once startup has finished, whether or not it succeeded.
        await base.StartAsync(cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Stops the MessageBroker session asynchronously during application shutdown.
    /// Gracefully closes the session by setting the <c>SessionInvalidated</c> timestamp.
    /// </summary>
    /// <param name="cancellationToken">
    /// Token to monitor for cancellation requests. When cancelled, aborts the session shutdown immediately.
    /// </param>
    /// <returns>A task representing the asynchronous stop operation.</returns>
    public override async Task StopAsync(CancellationToken cancellationToken)
    {
        // The base stop cancels the loops and waits for them first, so no heartbeat can write
        // after the session is invalidated.
        await base.StopAsync(cancellationToken).ConfigureAwait(false);

        try
        {
            // When no session was started this only logs a warning and returns, so shutdown
            // completes either way.
            await _sessionManager.CloseSessionAsync(cancellationToken).ConfigureAwait(false);

            _logger.LogInformation("MessageBroker session closed successfully");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to close MessageBroker session");
        }
    }

    /// <summary>
    /// Main execution loop of the background service.
    /// Runs heartbeat updates every <see cref="_heartbeatInterval"/> and cleanup of timed-out
    /// sessions every <see cref="_cleanupInterval"/> until the service is stopped.
    /// </summary>
    /// <param name="stoppingToken">Token to monitor for stop requests from the host.</param>
    /// <returns>A task representing the long-running execution.</returns>
    /// <remarks>
    /// The service performs two periodic operations:
    /// <list type="number">
    /// <item>
    /// <term>Heartbeat (every 30s)</term>
    /// <description>Updates the <c>LastHeartbeat</c> timestamp to indicate the session is alive</description>
    /// </item>
    /// <item>
    /// <term>Cleanup (every 5min)</term>
    /// <description>Marks sessions as timed out if no heartbeat has been received for more than 5 minutes</description>
    /// </item>
    /// </list>
    /// </remarks>
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        _logger.LogInformation(
            "MessageBroker Session Background Service started (Heartbeat: {Heartbeat}, Cleanup: {Cleanup})",
            _heartbeatInterval, _cleanupInterval);

        // Create tasks for heartbeat and cleanup
        var heartbeatTask = RunHeartbeatLoopAsync(stoppingToken);
        // Both loops run concurrently on independent timers; a failure in one iteration is caught
        // inside its loop and does not end the other.
        var cleanupTask = RunCleanupLoopAsync(stoppingToken);

        // Wait for both tasks to complete (or stoppingToken to be cancelled)
        await Task.WhenAll(heartbeatTask, cleanupTask).ConfigureAwait(false);

        _logger.LogInformation("MessageBroker Session Background Service stopped");
    }

    /// <summary>
    /// Runs the heartbeat loop that periodically updates the session's <c>LastHeartbeat</c> timestamp.
    /// </summary>
    /// <param name="stoppingToken">Token to monitor for cancellation.</param>
    /// <returns>A task representing the loop execution.</returns>
    private async Task RunHeartbeatLoopAsync(CancellationToken stoppingToken)
    {
        // PeriodicTimer does not tick immediately, so the first heartbeat comes 30 s after start;
        // the LastHeartbeat set at session creation covers that gap.
        PeriodicTimer timer = new(_heartbeatInterval);

        try
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    await timer.WaitForNextTickAsync(stoppingToken).ConfigureAwait(false);

                    // Heartbeats are skipped while the store is unavailable, and no session means
                    // none is ever sent; UpdateHeartbeatAsync would otherwise throw.
                    if (_sessionManager.IsSessionRunning && _readinessStatus.IsAvailable)
                    {
                        await _sessionManager.UpdateHeartbeatAsync(stoppingToken).ConfigureAwait(false);
                    }
                }
                catch (OperationCanceledException)
                {
                    // Expected on shutdown
                    break;
                }
                catch (Exception ex)
                {
                    // Errors are logged on every tick with no backoff, so an outage produces one
                    // error every 30 s.
                    _logger.LogError(ex, "Error updating session heartbeat");
                    // Continue trying - don't let one failure stop the service
                }
            }
        }
        finally
        {
            timer?.Dispose();
        }
    }

    /// <summary>
    /// Runs the cleanup loop that periodically marks sessions as timed out
    /// if no heartbeat has been received for the configured timeout period.
    /// </summary>
    /// <param name="stoppingToken">Token to monitor for cancellation.</param>
    /// <returns>A task representing the loop execution.</returns>
    /// <remarks>
    /// This method only performs cleanup if the session manager has an ApplicationId configured
    /// (i.e., a session has been started via <c>StartSessionAsync</c>). Otherwise, cleanup is skipped.
    /// </remarks>
    private async Task RunCleanupLoopAsync(CancellationToken stoppingToken)
    {
        // The first cleanup runs 5 min after start, never at startup.
        PeriodicTimer timer = new(_cleanupInterval);

        try
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    await timer.WaitForNextTickAsync(stoppingToken).ConfigureAwait(false);

                    // A tick is skipped entirely while the store is unavailable; the next chance
                    // is one full interval later.
                    if (!_readinessStatus.IsAvailable)
                    {
                        continue;
                    }

                    // This marks stale sessions of every instance sharing the ApplicationId, not
                    // just this one, and returns 0 with a warning if no session was ever started.
                    var timedOutCount = await _sessionManager.CleanupTimedOutSessionsAsync(
                        _sessionTimeout,
                        stoppingToken).ConfigureAwait(false);

                    if (timedOutCount > 0)
                    {
                        _logger.LogWarning(
                            "Cleaned up {Count} timed-out sessions",
                            timedOutCount);
                    }
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Error cleaning up timed-out sessions");
                }
            }
        }
        finally
        {
            timer?.Dispose();
        }
    }
}
