using System.Net;
using CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;
using CYLATRO.Framework.EventBus.Server.Abstraction.Context;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MQTTnet.Protocol;
using MQTTnet.Server;

namespace CYLATRO.MessageBroker;

/// <summary>
/// The MQTT broker: listens where the startup options say, lets a client in only when the authentication service
/// accepts its credentials, and keeps each connected client's context.
/// </summary>
internal sealed class MqttBrokerService(
    ApplicationSettings applicationSettings,
    IMessageBrokerAuthenticationService authenticationService,
    IMessageBrokerContextFactory contextFactory,
    IMessageBrokerContextAccessor contextAccessor,
    ILogger<MqttBrokerService> logger) : IHostedService
{
    private MqttServer? _server;

    public async Task StartAsync(CancellationToken cancellationToken)
    {
        var startup = applicationSettings.StartupOptions;
        var options = new MqttServerOptionsBuilder()
            .WithDefaultEndpoint()
            .WithDefaultEndpointBoundIPAddress(IPAddress.Parse(startup?.ListenInterface ?? "127.0.0.1"))
            .WithDefaultEndpointPort(startup?.ListenPort ?? 1883)
            .Build();
        _server = new MqttServerFactory().CreateMqttServer(options);
        _server.ValidatingConnectionAsync += ValidateConnectionAsync;
        _server.ClientDisconnectedAsync += e =>
        {
            contextAccessor.RemoveContext(e.ClientId);
            return Task.CompletedTask;
        };
        await _server.StartAsync().ConfigureAwait(false);
        logger.LogInformation("MessageBroker listens on {Interface}:{Port}", startup?.ListenInterface ?? "127.0.0.1", startup?.ListenPort ?? 1883);
    }

    public Task StopAsync(CancellationToken cancellationToken) => _server?.StopAsync() ?? Task.CompletedTask;

    private async Task ValidateConnectionAsync(ValidatingConnectionEventArgs e)
    {
        var principal = await authenticationService.AuthenticateAsync(e.ClientId, e.UserName, e.Password, null, null).ConfigureAwait(false);
        if (principal == null)
        {
            e.ReasonCode = MqttConnectReasonCode.BadUserNameOrPassword;
            return;
        }
        var address = (e.RemoteEndPoint as IPEndPoint)?.Address ?? IPAddress.Loopback;
        contextAccessor.SetContext(e.ClientId, contextFactory.CreateContext(principal, e.ClientId, null, null, address, Guid.NewGuid()));
    }
}
