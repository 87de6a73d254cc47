/*
 * Wraps a websocket client manager as a cloud tunnel. Starting connects and then starts a timer
 * that keeps the OAuth token fresh, stopping undoes both, and disposal stops a live connection and
 * detaches the event handlers. The Error, Connected and Disconnected handlers are subscribed in
 * the constructor but only return completed tasks. The identity service is resolved from the
 * service provider on every timer tick rather than stored.
 */
using CYLATRO.Framework.Cloud.WebSocketProxy.EventArgs;
using CYLATRO.Framework.Cloud.WebSocketProxy.Interfaces;
using CYLATRO.Shared;
using CYLATRO.Shared.Patterns.Disposable;
using CYLATRO.Shared.Threading;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.IdentityProvider;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Tunnel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using NotNull = System.Diagnostics.CodeAnalysis.NotNullAttribute;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tunnel;

internal class CloudTunnel : DisposableBase, ICloudTunnel
{
    private readonly IServiceProvider _serviceProvider;
    private readonly IWebSocketClientManager _webSocketClientManager;
    private readonly ILogger _logger;
    private readonly TimerAsync _timer;

    public CloudTunnel(
        [NotNull] IServiceProvider serviceProvider, 
        [NotNull] IWebSocketClientManager webSocketClientManager, 
        [NotNull] ILogger logger)
    {
        ArgumentNullException.ThrowIfNull(serviceProvider);
        ArgumentNullException.ThrowIfNull(webSocketClientManager);
        ArgumentNullException.ThrowIfNull(logger);
        _serviceProvider = serviceProvider;
        _webSocketClientManager = webSocketClientManager;
        _logger = logger;
        _webSocketClientManager.Error += WebSocketClientManagerOnErrorAsync;
        _webSocketClientManager.Connected += WebSocketClientManagerOnConnectedAsync;
        _webSocketClientManager.Disconnected += WebSocketClientManagerOnDisconnectedAsync;
        // Both spans are ten minutes, the same as the look-ahead in RefreshTokenAsync. If the
        // timer period grew past that look-ahead, a token could expire between two ticks without
        // being refreshed.
        _timer = new TimerAsync(RefreshTokenAsync, TimeSpan.FromMinutes(10),
            TimeSpan.FromMinutes(10), false);
    }

    /// <summary>
    /// StartAsync and StopAsync both guard on this value, so their behaviour follows whatever the
    /// manager reports.
    /// </summary>
    public bool IsConnected => _webSocketClientManager.IsConnected;

    private Task WebSocketClientManagerOnDisconnectedAsync(WebSocketDisconnectedEventArgs arg)
    {
        return Task.CompletedTask;
    }

    private Task WebSocketClientManagerOnConnectedAsync(WebSocketConnectedEventArgs arg)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Refreshes when the cached token expires before the next timer tick. A null token makes the comparison
    /// false, so nothing is refreshed then.
    /// </summary>
    private async Task RefreshTokenAsync(CancellationToken cancellationToken)
    {
        var authService = _serviceProvider.GetRequiredService<IIdentityProviderOauthService>();
        var token = await authService.GetTokenForConfigAsync(cancellationToken).ConfigureAwait(false);
        // Example: a token valid until 12:08 checked at 12:00 gives 12:08 < 12:10, so it is
        // refreshed. A token valid until 12:15 is left alone until a later tick.
        if (token?.ValidUntil < DateTime.UtcNow.AddMinutes(10))
        {
            await authService.RefreshTokenAsync(cancellationToken).ConfigureAwait(false);
            _logger.LogTrace(new EventId(98, "Token Refresh"), "OAuth Token Refreshed");
        }
    }

    private Task WebSocketClientManagerOnErrorAsync(Framework.Cloud.WebSocketProxy.Models.Events.WebSocketClientErrorEventArgs arg)
    {
        return Task.CompletedTask;
    }

    protected override void DisposeManaged()
    {
        base.DisposeManaged();
        if (_webSocketClientManager.IsConnected)
        {
            // RunSync blocks the disposing thread until the websocket stop has finished.
            _webSocketClientManager.StopAsync().RunSync();
        }

        _webSocketClientManager.Error -= WebSocketClientManagerOnErrorAsync;
        _webSocketClientManager.Connected -= WebSocketClientManagerOnConnectedAsync;
        _webSocketClientManager.Disconnected -= WebSocketClientManagerOnDisconnectedAsync;
        // The timer is disposed last, after the handlers have been detached.
        _timer.Dispose();
    }

    public async Task StartAsync(CancellationToken cancellationToken = default)
    {
        // Calling start on a connected tunnel does nothing, so a repeated call does not start the
        // timer a second time.
        if (IsConnected)
        {
            return;
        }

        // The timer starts only after the websocket start completes. If that start throws, no
        // refresh timer is running.
        await _webSocketClientManager.StartAsync().ConfigureAwait(false);
        await _timer.StartAsync(cancellationToken).ConfigureAwait(false);
    }

    public async Task StopAsync(CancellationToken cancellationToken = default)
    {
        // When the manager reports no connection, the whole stop is skipped, including stopping
        // the timer.
        if (!IsConnected)
        {
            return;
        }

        // The cancellation token goes only to the timer, because the manager's StopAsync takes
        // none.
        await _webSocketClientManager.StopAsync().ConfigureAwait(false);
        await _timer.StopAsync(cancellationToken).ConfigureAwait(false);
    }
}
