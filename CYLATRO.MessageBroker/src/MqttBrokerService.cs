using System.Buffers;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using CloudNative.CloudEvents;
using CYLATRO.Framework.EventBus.Abstraction;
using CYLATRO.Framework.EventBus.Server.Abstraction.Authentication;
using CYLATRO.Framework.EventBus.Server.Abstraction.Cloud;
using CYLATRO.Framework.EventBus.Server.Abstraction.Context;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MQTTnet;
using MQTTnet.Protocol;
using MQTTnet.Server;

namespace CYLATRO.MessageBroker;

/// <summary>
/// The MQTT broker: listens where the startup options say, lets a client in only when the authentication service
/// accepts its credentials, and keeps each connected client's context. A subscription may carry a filter in its MQTT 5
/// user property "filter": the client then receives only the CloudEvents that match it. CloudEvents whose scope
/// leaves the host go to the cloud connector, which this service starts when the broker is cloud connected.
/// </summary>
internal sealed class MqttBrokerService(
    ApplicationSettings applicationSettings,
    IMessageBrokerAuthenticationService authenticationService,
    IMessageBrokerContextFactory contextFactory,
    IMessageBrokerContextAccessor contextAccessor,
    ISubscriptionFilterEngine filterEngine,
    ICloudConnector cloudConnector,
    IMessageBrokerCloudSettings cloudSettings,
    CloudEventFormatter formatter,
    ILogger<MqttBrokerService> logger) : IHostedService
{
    /// <summary>The user property of a subscription that holds its filter.</summary>
    public const string FilterProperty = "filter";

    /// <summary>The filter of each subscription (none: every message), by client and topic filter.</summary>
    private readonly ConcurrentDictionary<(string ClientId, string Topic), IFilterExpression?> _subscriptions = new();
    private readonly CancellationTokenSource _stopping = new();
    private Task _cloudStart = Task.CompletedTask;
    private MqttServer? _server;

    public async Task StartAsync(CancellationToken cancellationToken)
    {
        var startup = applicationSettings.StartupOptions;
        var address = IPAddress.Parse(startup?.ListenInterface ?? "127.0.0.1");
        var options = new MqttServerOptionsBuilder()
            .WithDefaultEndpoint()
            .WithDefaultEndpointBoundIPAddress(address.AddressFamily == AddressFamily.InterNetwork ? address : IPAddress.None)
            .WithDefaultEndpointBoundIPV6Address(address.AddressFamily == AddressFamily.InterNetworkV6 ? address : IPAddress.None)
            .WithDefaultEndpointPort(startup?.ListenPort ?? 1883)
            .Build();
        _server = new MqttServerFactory().CreateMqttServer(options);
        _server.ValidatingConnectionAsync += ValidateConnectionAsync;
        _server.ClientDisconnectedAsync += e =>
        {
            contextAccessor.RemoveContext(e.ClientId);
            foreach (var key in _subscriptions.Keys.Where(k => k.ClientId == e.ClientId))
            {
                _subscriptions.TryRemove(key, out _);
            }
            return Task.CompletedTask;
        };
        _server.InterceptingSubscriptionAsync += SubscribeAsync;
        _server.InterceptingUnsubscriptionAsync += e =>
        {
            _subscriptions.TryRemove((e.ClientId, e.Topic), out _);
            return Task.CompletedTask;
        };
        _server.InterceptingClientEnqueueAsync += FilterAsync;
        _server.InterceptingPublishAsync += ForwardToCloudAsync;
        await _server.StartAsync().ConfigureAwait(false);
        logger.LogInformation("MessageBroker listens on {Interface}:{Port}", address, startup?.ListenPort ?? 1883);
        if (cloudSettings.IsCloudConnected)
        {
            _cloudStart = ConnectCloudAsync(_stopping.Token);
        }
    }

    public async Task StopAsync(CancellationToken cancellationToken)
    {
        await _stopping.CancelAsync().ConfigureAwait(false);
        await _cloudStart.ConfigureAwait(false);
        if (cloudSettings.IsCloudConnected)
        {
            await cloudConnector.StopAsync(cancellationToken).ConfigureAwait(false);
        }
        if (_server != null)
        {
            await _server.StopAsync().ConfigureAwait(false);
        }
    }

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

    /// <summary>Keeps the subscription's filter; a filter that does not parse refuses the subscription.</summary>
    private Task SubscribeAsync(InterceptingSubscriptionEventArgs e)
    {
        var filter = e.UserProperties?.FirstOrDefault(p => p.Name == FilterProperty)?.Value;
        if (filter != null && !filterEngine.IsValidFilter(filter))
        {
            e.Response.ReasonCode = MqttSubscribeReasonCode.TopicFilterInvalid;
            e.ProcessSubscription = false;
            return Task.CompletedTask;
        }
        _subscriptions[(e.ClientId, e.TopicFilter.Topic)] = filter == null ? null : filterEngine.ParseFilter(filter);
        return Task.CompletedTask;
    }

    /// <summary>A message reaches a client when one of its subscriptions to the topic has no filter or one the event matches.</summary>
    private Task FilterAsync(InterceptingClientApplicationMessageEnqueueEventArgs e)
    {
        var filters = _subscriptions
            .Where(s => s.Key.ClientId == e.ReceiverClientId
                        && MqttTopicFilterComparer.Compare(e.ApplicationMessage.Topic, s.Key.Topic) == MqttTopicFilterCompareResult.IsMatch)
            .Select(s => s.Value)
            .ToList();
        if (filters.Count > 0 && filters.All(f => f != null))
        {
            var cloudEvent = Decode(e.ApplicationMessage);
            e.AcceptEnqueue = cloudEvent != null && filters.Any(f => filterEngine.Matches(cloudEvent, f!));
        }
        return Task.CompletedTask;
    }

    /// <summary>Hands each CloudEvent whose scope is not the host to the cloud connector.</summary>
    private async Task ForwardToCloudAsync(InterceptingPublishEventArgs e)
    {
        if (!cloudSettings.IsCloudConnected)
        {
            return;
        }
        var cloudEvent = Decode(e.ApplicationMessage);
        if (cloudEvent != null && cloudEvent.GetEventScope() != EventScope.Host)
        {
            await cloudConnector.SendToCloudAsync(cloudEvent, e.CancellationToken).ConfigureAwait(false);
        }
    }

    /// <summary>Connects to the cloud, again every few seconds until it answers.</summary>
    private async Task ConnectCloudAsync(CancellationToken cancellationToken)
    {
        while (!cancellationToken.IsCancellationRequested)
        {
            try
            {
                await cloudConnector.StartAsync(cancellationToken).ConfigureAwait(false);
                return;
            }
            catch (Exception)
            {
                // The connector logs why; it is tried again a little later.
            }
            await Task.WhenAny(Task.Delay(TimeSpan.FromSeconds(5), cancellationToken)).ConfigureAwait(false);
        }
    }

    /// <summary>The message as a CloudEvent (structured mode), or null when it is none.</summary>
    private CloudEvent? Decode(MqttApplicationMessage message)
    {
        try
        {
            return formatter.DecodeStructuredModeMessage(message.Payload.ToArray(), null, null);
        }
        catch (Exception ex)
        {
            logger.LogDebug(ex, "The message on {Topic} is no CloudEvent", message.Topic);
            return null;
        }
    }
}
