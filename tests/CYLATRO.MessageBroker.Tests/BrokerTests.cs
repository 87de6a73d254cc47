/*
 * End-to-end tests that run the message broker as a separate dotnet process on a free loopback
 * port and drive it with MQTT 5 clients. They cover login by password and by JWT, subscription
 * filters, and the path of events through the outbound file queue to a cloud event bus server.
 * They also cover dead-lettering of events past their TTL. SetUp gives each test a fresh folder
 * under the temp path, the broker's queue directories live inside it, and TearDown deletes it.
 * Each broker test kills the process tree in finally. The last two tests use the queues and the
 * filter engine directly in process.
 */
using System.Buffers;
using System.Diagnostics;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using CloudEventBus;
using CloudNative.CloudEvents;
using CloudNative.CloudEvents.SystemTextJson;
using CYLATRO.Framework.EventBus.Server.Authentication;
using CYLATRO.Framework.EventBus.Server.Cloud;
using CYLATRO.Framework.EventBus.Server.Observability;
using CYLATRO.Framework.EventBus.Server.Routing;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.IdentityModel.Tokens;
using MQTTnet;
using MQTTnet.Formatter;
using MQTTnet.Protocol;
using NUnit.Framework;

namespace CYLATRO.MessageBroker.Tests;

[TestFixture]
public class BrokerTests
{
    /// <summary>
    /// The broker only receives PasswordHasher's hash of this user's password; clients send the
    /// plain password when they connect.
    /// </summary>
    private const string User = "lager";
    private const string Password = "geheim";

    /// <summary>
    /// Assigned in SetUp before each test runs.
    /// </summary>
    private string _folder = null!;

    /// <summary>
    /// The tests count obq-*.json files here to see which events wait to be forwarded.
    /// </summary>
    private string Outbound => Path.Combine(_folder, "outbound");

    /// <summary>
    /// Dead-lettered events appear here as dlq-*.json files.
    /// </summary>
    private string DeadLetter => Path.Combine(_folder, "deadletter");

    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so each test gets a folder name of its
    /// own.
    /// </summary>
    [SetUp]
    public void SetUp() => _folder = Path.Combine(Path.GetTempPath(), "broker-test-" + Guid.NewGuid().ToString("N"));

    [TearDown]
    public void TearDown()
    {
        // The folder only exists if something wrote into it, and Directory.Delete would throw on a
        // missing folder.
        if (Directory.Exists(_folder))
        {
            Directory.Delete(_folder, true);
        }
    }

    /// <summary>
    /// Starts the event bus server from another folder on a free loopback port with one configured user, its queues in
    /// the test's folder and the given settings, as its start command does.
    /// </summary>
    private Process StartBroker(int port, params string[] settings)
    {
        // The broker's dll is passed by its full path from AppContext.BaseDirectory, so it runs
        // from the temp folder as its working directory. Both streams are redirected so that they
        // can be read asynchronously below.
        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Path.GetTempPath() };
        foreach (var arg in new[]
                 {
                     Path.Combine(AppContext.BaseDirectory, "CYLATRO.MessageBroker.dll"),
                     $"--ApplicationSettings:StartupOptions:ListenPort={port}",
                     $"--Mqtt:Users:{User}:Username={User}", $"--Mqtt:Users:{User}:IsEnabled=true",
                     $"--Mqtt:Users:{User}:HashedPassword={PasswordHasher.HashPassword(Password)}",
                     $"--OutboundQueue:StorageDirectory={Outbound}",
                     $"--DeadLetterQueue:StorageDirectory={DeadLetter}"
                 }.Concat(settings))
        {
            // ArgumentList passes each entry as one argument, so paths and the password hash need
            // no quoting.
            start.ArgumentList.Add(arg);
        }
        var process = Process.Start(start)!;
        var listening = new TaskCompletionSource();
        // The task completes once any output line contains the listen message. TrySetResult does
        // not throw when such a line appears again.
        process.OutputDataReceived += (_, e) => { if (e.Data?.Contains("MessageBroker listens on") == true) listening.TrySetResult(); };
        // Reading both redirected streams keeps their pipes drained, so the broker never blocks on
        // a full output buffer.
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // Waits up to two minutes for the listen message.
        Assert.That(listening.Task.Wait(TimeSpan.FromMinutes(2)), Is.True, "the broker did not start listening");
        return process;
    }

    /// <summary>The settings that connect the broker to the cloud stand-in on the given port.</summary>
    private static string[] Cloud(int cloudPort) =>
    [
        "--CloudSettings:IsCloudConnected=true", "--CloudConnector:Endpoint=127.0.0.1", $"--CloudConnector:Port={cloudPort}",
        "--CloudConnector:Username=broker", "--CloudConnector:Password=wolke", "--CloudConnector:TenantId=t1"
    ];

    /// <summary>
    /// Binding to port 0 lets the OS choose an unused loopback port. The listener then releases it
    /// so the broker or the issuer can bind it.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Returns a connected client, or null when the broker answers with a non-success code or the
    /// connection attempt throws MqttConnectingFailedException. In both failure cases the client is
    /// disposed here, while a returned client belongs to the caller. Each client gets a new random
    /// id, so two clients never share an MQTT session.
    /// </summary>
    private static async Task<IMqttClient?> ConnectAsync(int port, string user, string password)
    {
        var client = new MqttClientFactory().CreateMqttClient();
        var options = new MqttClientOptionsBuilder().WithTcpServer("127.0.0.1", port).WithClientId("test-" + Guid.NewGuid())
            .WithProtocolVersion(MqttProtocolVersion.V500).WithCredentials(user, password).Build();
        try
        {
            if ((await client.ConnectAsync(options)).ResultCode == MqttClientConnectResultCode.Success)
            {
                return client;
            }
        }
        catch (MQTTnet.Adapter.MqttConnectingFailedException)
        {
        }
        client.Dispose();
        return null;
    }

    private static async Task<bool> LogsInAsync(int port, string user, string password)
    {
        // A using declaration accepts null, so a refused login disposes nothing.
        using var client = await ConnectAsync(port, user, password);
        return client != null;
    }

    /// <summary>A CloudEvent of the given type and scope on the topic wms/events, in the structured JSON format.</summary>
    private static MqttApplicationMessage Event(string type, string scope)
    {
        // The scope extension is declared on the event, so the indexer below stores it as a string
        // attribute that filters read as extensions.scope.
        var cloudEvent = new CloudEvent(CloudEventsSpecVersion.V1_0, [CloudEventAttribute.CreateExtension("scope", CloudEventAttributeType.String)])
        {
            Id = Guid.NewGuid().ToString(), Source = new Uri("urn:wms"), Type = type, DataContentType = "application/json", Data = new { Auftrag = 4711 }
        };
        cloudEvent["scope"] = scope;
        // In structured mode the whole event, including type and scope, travels as the JSON
        // payload, published with QoS 1.
        return new MqttApplicationMessageBuilder().WithTopic("wms/events").WithQualityOfServiceLevel(MqttQualityOfServiceLevel.AtLeastOnce)
            .WithPayload(new JsonEventFormatter().EncodeStructuredModeMessage(cloudEvent, out _).ToArray()).Build();
    }

    /// <summary>
    /// Gives an empty array while the folder does not exist yet, so polling before the first write
    /// counts zero instead of throwing.
    /// </summary>
    private static string[] Files(string folder, string pattern) => Directory.Exists(folder) ? Directory.GetFiles(folder, pattern) : [];

    /// <summary>
    /// Polls every 100 ms for up to 30 seconds. It then asserts the condition once more, so a
    /// condition that turns true at the last moment still passes and a failure reports what.
    /// </summary>
    private static void WaitFor(Func<bool> condition, string what)
    {
        var until = DateTime.UtcNow.AddSeconds(30);
        while (!condition() && DateTime.UtcNow < until)
        {
            Thread.Sleep(100);
        }
        Assert.That(condition(), Is.True, what);
    }

    /// <summary>An OpenID issuer on loopback that publishes the key in its JWKS, where the broker looks it up.</summary>
    private static HttpListener StartIssuer(string issuer, RsaSecurityKey key)
    {
        // Only the public parameters are exported; the JWKS carries modulus and exponent
        // base64url-encoded.
        var parameters = key.Rsa.ExportParameters(false);
        var jwks = $$"""{"keys":[{"kty":"RSA","use":"sig","kid":"{{key.KeyId}}","n":"{{Base64UrlEncoder.Encode(parameters.Modulus)}}","e":"{{Base64UrlEncoder.Encode(parameters.Exponent)}}"}]}""";
        // The discovery document points jwks_uri at /jwks on this same listener.
        var discovery = $$"""{"issuer":"{{issuer}}","jwks_uri":"{{issuer}}/jwks"}""";
        var listener = new HttpListener();
        listener.Prefixes.Add(issuer + "/");
        listener.Start();
        // The loop ends when disposing the listener makes GetContextAsync throw; the filter
        // swallows exceptions only once the listener has stopped listening.
        _ = Task.Run(async () =>
        {
            try
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    // Any path other than /jwks gets the discovery document, so the well-known
                    // discovery path is answered without being matched exactly.
                    await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(context.Request.Url!.AbsolutePath == "/jwks" ? jwks : discovery));
                    context.Response.Close();
                }
            }
            catch (Exception) when (!listener.IsListening)
            {
            }
        });
        return listener;
    }

    /// <summary>
    /// An RS256-signed token with subject wms, valid from now for ten minutes, for the given issuer
    /// and audience.
    /// </summary>
    private static string Token(RsaSecurityKey key, string issuer, string audience) =>
        new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(issuer, audience, [new Claim("sub", "wms")], DateTime.UtcNow,
            DateTime.UtcNow.AddMinutes(10), new SigningCredentials(key, SecurityAlgorithms.RsaSha256)));

    [Test]
    public async Task BrokerLetsInConfiguredUsersAndTokensOfItsIssuer()
    {
        int port = FreePort();
        // The issuer URL uses a second free port, because the issuer runs its own HTTP listener.
        var issuer = $"http://127.0.0.1:{FreePort()}";
        var key = new RsaSecurityKey(RSA.Create(2048)) { KeyId = "k1" };
        using var listener = StartIssuer(issuer, key);
        // Audience validation is switched on with cylatro-mqtt as the only valid audience.
        using var broker = StartBroker(port, $"--Cloud:Issuer:Url={issuer}", "--JwtAuthentication:ValidateAudience=true", "--JwtAuthentication:ValidAudience=cylatro-mqtt");
        try
        {
            Assert.That(await LogsInAsync(port, User, Password), Is.True);
            // A wrong password and, below, an unknown user must both be refused.
            Assert.That(await LogsInAsync(port, User, "falsch"), Is.False);
            Assert.That(await LogsInAsync(port, "unbekannt", Password), Is.False);
            // The username is a fresh GUID, so only the token, not a configured user, can let this
            // client in.
            var tenant = Guid.NewGuid().ToString();
            Assert.That(await LogsInAsync(port, tenant, Token(key, issuer, "cylatro-mqtt")), Is.True);
            // Same key and issuer, but another audience, so the token must be refused.
            Assert.That(await LogsInAsync(port, tenant, Token(key, issuer, "andere-anwendung")), Is.False);
        }
        finally
        {
            // Kills the whole process tree even when an assertion failed, so no broker keeps
            // running on its port.
            broker.Kill(true);
        }
    }

    [Test]
    public async Task SubscriberReceivesOnlyTheEventsItsFilterMatches()
    {
        int port = FreePort();
        using var broker = StartBroker(port);
        try
        {
            using var subscriber = (await ConnectAsync(port, User, Password))!;
            var received = new List<string>();
            // The handler runs on the client's threads while WaitFor reads the list on the test
            // thread, hence the lock.
            subscriber.ApplicationMessageReceivedAsync += e =>
            {
                lock (received)
                {
                    received.Add(new JsonEventFormatter().DecodeStructuredModeMessage(e.ApplicationMessage.Payload.ToArray(), null, null).Type!);
                }
                return Task.CompletedTask;
            };
            // The filter grammar has no contains operator (see also IsValidFilter below), so the
            // broker refuses this subscription with TopicFilterInvalid.
            var refused = await subscriber.SubscribeAsync(new MqttClientSubscribeOptionsBuilder().WithTopicFilter("wms/#").WithUserProperty("filter", "type contains 'packing'").Build());
            Assert.That(refused.Items.Single().ResultCode, Is.EqualTo(MqttClientSubscribeResultCode.TopicFilterInvalid));
            // The filter travels as the MQTT 5 user property named filter on the subscribe packet.
            await subscriber.SubscribeAsync(new MqttClientSubscribeOptionsBuilder().WithTopicFilter("wms/#", MqttQualityOfServiceLevel.AtLeastOnce)
                .WithUserProperty("filter", "type startsWith 'packing.' and extensions.scope in ('CloudPublic')").Build());

            using var publisher = (await ConnectAsync(port, User, Password))!;
            // shipping.label.started.v1 fails startsWith 'packing.'; the packing event passes both
            // conditions.
            await publisher.PublishAsync(Event("shipping.label.started.v1", "CloudPublic"));
            await publisher.PublishAsync(Event("packing.order.booked.v1", "CloudPublic"));
            // Waits for the first delivery, then requires that exactly the packing event was
            // received.
            WaitFor(() => { lock (received) return received.Count > 0; }, "the matching event did not arrive");
            Assert.That(received, Is.EqualTo(new[] { "packing.order.booked.v1" }));
        }
        finally
        {
            broker.Kill(true);
        }
    }

    [Test]
    public async Task EventPublishedWhileTheCloudIsDownIsForwardedOnceItIsUp()
    {
        // Nothing listens on cloudPort yet, so the broker cannot reach the cloud.
        int port = FreePort(), cloudPort = FreePort();
        using var broker = StartBroker(port, Cloud(cloudPort));
        try
        {
            using var publisher = (await ConnectAsync(port, User, Password))!;
            await publisher.PublishAsync(Event("packing.order.booked.v1", "CloudPublic"));
            // Only the CloudPublic event is expected in the outbound queue; the event with scope
            // Host does not go there.
            await publisher.PublishAsync(Event("packing.weight.updated.v1", "Host"));
            WaitFor(() => Files(Outbound, "obq-*.json").Length == 1, "the event did not wait in the outbound queue");
            Assert.That(File.ReadAllText(Files(Outbound, "obq-*.json").Single()), Does.Contain("CloudPublic"));

            // The credentials match those in Cloud(), so this server lets the broker log in. It is
            // given the test folder, where the file named by Eingang collects what it received.
            await using var cloud = await CloudEventBusServer.StartAsync(cloudPort, "broker", "wolke", _folder);
            var eingang = Path.Combine(_folder, CloudEventBusServer.Eingang);
            // Waits for both conditions, because a forwarded event must have left the outbound
            // queue as well as arrived.
            WaitFor(() => File.Exists(eingang) && Files(Outbound, "obq-*.json").Length == 0, "the event did not reach the cloud");
            // With tenant t1 from Cloud(), the line is the topic
            // cylatro/cloud/t1/CloudPublic/packing.order.booked.v1, a tab and the JSON of the
            // event.
            Assert.That(File.ReadAllLines(eingang).Single(), Does.StartWith("cylatro/cloud/t1/CloudPublic/packing.order.booked.v1\t{"));
        }
        finally
        {
            broker.Kill(true);
        }
    }

    [Test]
    public async Task EventWaitsWhileTheCloudRefusesTheLoginAndIsForwardedOnceItLetsTheBrokerIn()
    {
        int port = FreePort(), cloudPort = FreePort();
        // This server expects another password, so it refuses the broker's login.
        var refusing = await CloudEventBusServer.StartAsync(cloudPort, "broker", "anderes", _folder);
        using var broker = StartBroker(port, Cloud(cloudPort));
        try
        {
            using var publisher = (await ConnectAsync(port, User, Password))!;
            await publisher.PublishAsync(Event("packing.order.booked.v1", "CloudPublic"));
            WaitFor(() => Files(Outbound, "obq-*.json").Length == 1, "the event did not wait in the outbound queue");
            // Long enough for a connector that took the refusal for a connection to use up the event's tries.
            Thread.Sleep(TimeSpan.FromSeconds(3));
            // After the wait, a refused login must still have cost the event nothing: nothing is
            // dead-lettered and it still waits in the outbound queue.
            Assert.That(Files(DeadLetter, "dlq-*.json"), Is.Empty);
            Assert.That(Files(Outbound, "obq-*.json"), Has.Length.EqualTo(1));

            // The refusing server is disposed first so that the accepting one can bind the same
            // port.
            await refusing.DisposeAsync();
            await using var cloud = await CloudEventBusServer.StartAsync(cloudPort, "broker", "wolke", _folder);
            var eingang = Path.Combine(_folder, CloudEventBusServer.Eingang);
            WaitFor(() => File.Exists(eingang) && Files(Outbound, "obq-*.json").Length == 0, "the event did not reach the cloud");
            Assert.That(File.ReadAllLines(eingang).Single(), Does.StartWith("cylatro/cloud/t1/CloudPublic/packing.order.booked.v1\t{"));
        }
        finally
        {
            broker.Kill(true);
        }
    }

    [Test]
    public async Task EventWaitingPastItsTtlIsDeadLettered()
    {
        int port = FreePort();
        // Nothing listens on the cloud port, so the event stays queued. With a maximum age of one
        // second, checked every second, it should be dead-lettered within about two seconds.
        using var broker = StartBroker(port, [.. Cloud(FreePort()), "--TtlEnforcement:Enabled=true", "--TtlEnforcement:MaxEventAge=00:00:01", "--TtlEnforcement:CheckInterval=00:00:01"]);
        try
        {
            using var publisher = (await ConnectAsync(port, User, Password))!;
            await publisher.PublishAsync(Event("packing.order.booked.v1", "CloudPublic"));
            WaitFor(() => Files(DeadLetter, "dlq-*.json").Length == 1 && Files(Outbound, "obq-*.json").Length == 0, "the event was not dead-lettered");
            // The dead-letter file records TTL-Expired as its reason.
            Assert.That(File.ReadAllText(Files(DeadLetter, "dlq-*.json").Single()), Does.Contain("TTL-Expired"));
        }
        finally
        {
            broker.Kill(true);
        }
    }

    [Test]
    public async Task RetriedDeadLetterGoesBackToTheOutboundQueue()
    {
        // Runs the queues in process on the test's folders. The dead-letter queue gets the
        // outbound queue so that RetryAsync can put an entry back into it.
        using var outbound = new OutboundQueue(NullLogger<OutboundQueue>.Instance, Outbound, new CloudMetrics());
        using var deadLetters = new DeadLetterQueue(NullLogger<DeadLetterQueue>.Instance, DeadLetter, new CloudMetrics(), outbound);
        var cloudEvent = new CloudEvent(CloudEventsSpecVersion.V1_0, [CloudEventAttribute.CreateExtension("scope", CloudEventAttributeType.String)])
        {
            Id = "e1", Source = new Uri("urn:wms"), Type = "packing.order.booked.v1"
        };
        cloudEvent["scope"] = "CloudPublic";
        // AddAsync gives the id under which RetryAsync finds the entry.
        var entryId = await deadLetters.AddAsync(cloudEvent, "TTL-Expired");

        Assert.That(await deadLetters.RetryAsync(entryId), Is.True);

        var entry = (await outbound.DequeueAsync(10)).Single();
        Assert.That(entry.CloudEventId, Is.EqualTo("e1"));
        // The scope extension survives the round trip through dead-letter file, retry and the
        // outbound entry's serialized event.
        Assert.That(new JsonEventFormatter().DecodeStructuredModeMessage(Encoding.UTF8.GetBytes(entry.SerializedEvent), null, null)["scope"], Is.EqualTo("CloudPublic"));
        // A successful retry leaves no dead-letter file behind.
        Assert.That(Files(DeadLetter, "dlq-*.json"), Is.Empty);
    }

    [Test]
    public void SubscriptionFiltersMatchTypeScopeAndSubject()
    {
        // Tests the filter grammar directly, with no broker running.
        var engine = new SubscriptionFilterEngine(NullLogger<SubscriptionFilterEngine>.Instance, new RoutingMetrics());
        var cloudEvent = new CloudEvent(CloudEventsSpecVersion.V1_0, [CloudEventAttribute.CreateExtension("scope", CloudEventAttributeType.String)])
        {
            Id = "1", Source = new Uri("urn:wawi"), Type = "module.product.created", Subject = "customer/7"
        };
        cloudEvent["scope"] = "CloudPublic";

        Assert.That(engine.Matches(cloudEvent, engine.ParseFilter("type startsWith 'module.product.' and subject matches 'customer/*'")), Is.True);
        Assert.That(engine.Matches(cloudEvent, engine.ParseFilter("extensions.scope in ('CloudPublic', 'CloudPrivate')")), Is.True);
        // Neither side of or holds: the type differs from order.created, and the scope CloudPublic
        // is not in ('Host').
        Assert.That(engine.Matches(cloudEvent, engine.ParseFilter("type == 'order.created' or extensions.scope in ('Host')")), Is.False);
        Assert.That(engine.IsValidFilter("type contains 'x'"), Is.False);
    }
}
