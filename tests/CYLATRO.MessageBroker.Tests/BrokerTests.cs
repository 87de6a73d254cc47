using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using CloudNative.CloudEvents;
using CYLATRO.Framework.EventBus.Server.Authentication;
using CYLATRO.Framework.EventBus.Server.Observability;
using CYLATRO.Framework.EventBus.Server.Routing;
using Microsoft.Extensions.Logging.Abstractions;
using MQTTnet;
using NUnit.Framework;

namespace CYLATRO.MessageBroker.Tests;

[TestFixture]
public class BrokerTests
{
    /// <summary>Starts the event bus server on a free loopback port with one configured user, as its start command does.</summary>
    private static Process StartBroker(int port, string user, string password)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = AppContext.BaseDirectory };
        foreach (var arg in new[]
                 {
                     Path.Combine(AppContext.BaseDirectory, "CYLATRO.MessageBroker.dll"),
                     $"--ApplicationSettings:StartupOptions:ListenPort={port}",
                     $"--Mqtt:Users:{user}:Username={user}", $"--Mqtt:Users:{user}:IsEnabled=true",
                     $"--Mqtt:Users:{user}:HashedPassword={PasswordHasher.HashPassword(password)}",
                     $"--OutboundQueue:StorageDirectory={Path.Combine(Path.GetTempPath(), "broker-test", "outbound")}",
                     $"--DeadLetterQueue:StorageDirectory={Path.Combine(Path.GetTempPath(), "broker-test", "deadletter")}"
                 })
        {
            start.ArgumentList.Add(arg);
        }
        var process = Process.Start(start)!;
        var listening = new TaskCompletionSource();
        process.OutputDataReceived += (_, e) => { if (e.Data?.Contains("MessageBroker listens on") == true) listening.TrySetResult(); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        Assert.That(listening.Task.Wait(TimeSpan.FromSeconds(30)), Is.True, "the broker did not start listening");
        return process;
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static async Task<bool> ConnectAsync(int port, string user, string password)
    {
        using var client = new MqttClientFactory().CreateMqttClient();
        var options = new MqttClientOptionsBuilder().WithTcpServer("127.0.0.1", port).WithClientId("test-" + Guid.NewGuid()).WithCredentials(user, password).Build();
        try
        {
            var result = await client.ConnectAsync(options);
            await client.DisconnectAsync();
            return result.ResultCode == MqttClientConnectResultCode.Success;
        }
        catch (MQTTnet.Adapter.MqttConnectingFailedException)
        {
            return false;
        }
    }

    [Test]
    public async Task BrokerLetsInAConfiguredUserOnlyWithTheRightPassword()
    {
        int port = FreePort();
        using var broker = StartBroker(port, "lager", "geheim");
        try
        {
            Assert.That(await ConnectAsync(port, "lager", "geheim"), Is.True);
            Assert.That(await ConnectAsync(port, "lager", "falsch"), Is.False);
            Assert.That(await ConnectAsync(port, "unbekannt", "geheim"), Is.False);
        }
        finally
        {
            broker.Kill(true);
        }
    }

    [Test]
    public void SubscriptionFiltersMatchTypeScopeAndSubject()
    {
        var engine = new SubscriptionFilterEngine(NullLogger<SubscriptionFilterEngine>.Instance, new RoutingMetrics());
        var cloudEvent = new CloudEvent(CloudEventsSpecVersion.V1_0, [CloudEventAttribute.CreateExtension("scope", CloudEventAttributeType.String)])
        {
            Id = "1", Source = new Uri("urn:wawi"), Type = "module.product.created", Subject = "customer/7"
        };
        cloudEvent["scope"] = "CloudPublic";

        Assert.That(engine.Matches(cloudEvent, engine.ParseFilter("type startsWith 'module.product.' and subject matches 'customer/*'")), Is.True);
        Assert.That(engine.Matches(cloudEvent, engine.ParseFilter("extensions.scope in ('CloudPublic', 'CloudPrivate')")), Is.True);
        Assert.That(engine.Matches(cloudEvent, engine.ParseFilter("type == 'order.created' or extensions.scope in ('Host')")), Is.False);
        Assert.That(engine.IsValidFilter("type contains 'x'"), Is.False);
    }
}
