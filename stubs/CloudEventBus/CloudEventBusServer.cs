// Stand-in for the cloud-hosted event bus that 004's CloudConnector forwards events to: an MQTT broker on 127.0.0.1 that keeps what is published to it.
using System.Buffers;
using System.Net;
using System.Text;
using MQTTnet.Protocol;
using MQTTnet.Server;

namespace CloudEventBus;

/// <summary>
/// Listens on 127.0.0.1 at the given port and lets in only the given user with the given password. Each message
/// published to it (a forwarded CloudEvent) is taken in and kept as a line "topic TAB payload" in <see cref="Eingang"/> in the given folder.
/// </summary>
public sealed class CloudEventBusServer : IAsyncDisposable
{
    public const string Eingang = "cloudevents.log";

    private readonly MqttServer _server;
    private readonly string _datei;
    private readonly Lock _sperre = new();

    private CloudEventBusServer(MqttServer server, string datei)
    {
        _server = server;
        _datei = datei;
    }

    public static async Task<CloudEventBusServer> StartAsync(int port, string user, string password, string ordner)
    {
        Directory.CreateDirectory(ordner);
        var server = new MqttServerFactory().CreateMqttServer(new MqttServerOptionsBuilder()
            .WithDefaultEndpoint()
            .WithDefaultEndpointBoundIPAddress(IPAddress.Loopback)
            .WithDefaultEndpointBoundIPV6Address(IPAddress.None)
            .WithDefaultEndpointPort(port)
            .Build());
        var bus = new CloudEventBusServer(server, Path.Combine(ordner, Eingang));
        server.ValidatingConnectionAsync += e =>
        {
            if (e.UserName != user || e.Password != password)
            {
                e.ReasonCode = MqttConnectReasonCode.BadUserNameOrPassword;
            }
            return Task.CompletedTask;
        };
        server.InterceptingPublishAsync += e =>
        {
            var zeile = e.ApplicationMessage.Topic + "\t" + Encoding.UTF8.GetString(e.ApplicationMessage.Payload.ToArray()).ReplaceLineEndings(" ") + "\n";
            lock (bus._sperre)
            {
                File.AppendAllText(bus._datei, zeile);
            }
            // The event ends here: it is kept, not handed on, and its sender is told so.
            e.ProcessPublish = false;
            return Task.CompletedTask;
        };
        await server.StartAsync().ConfigureAwait(false);
        return bus;
    }

    public async ValueTask DisposeAsync()
    {
        await _server.StopAsync().ConfigureAwait(false);
        _server.Dispose();
    }

    public static async Task Main(string[] args)
    {
        // CloudEventBus PORT USER PASSWORD FOLDER
        await using var bus = await StartAsync(int.Parse(args[0]), args[1], args[2], args[3]);
        Console.WriteLine("mqtt://127.0.0.1:" + args[0] + " - Strg+C beendet");
        await Task.Delay(Timeout.Infinite);
    }
}
