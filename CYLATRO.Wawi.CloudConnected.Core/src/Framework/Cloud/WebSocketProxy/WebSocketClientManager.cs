/*
 * Keeps one websocket connection to the cloud's tunnel and serves requests over it. StartAsync
 * signs in with a token from the config callback, opens the socket, raises Connected and starts a
 * receive loop on the thread pool. The loop hands each message to its own answering task, and a
 * shared lock makes the answers take turns on the socket. When the connection ends, the loop
 * raises Disconnected and, with AutoReconnect, tries to connect again every five seconds.
 * StopAsync sets a flag, closes, cancels and waits for the loop, so an end caused by the stop is
 * not treated as a loss.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Net.WebSockets;
using System.Text;
using CYLATRO.Framework.Cloud.WebSocketProxy.Configuration;
using CYLATRO.Framework.Cloud.WebSocketProxy.EventArgs;
using CYLATRO.Framework.Cloud.WebSocketProxy.Interfaces;
using CYLATRO.Framework.Cloud.WebSocketProxy.Models.Events;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CYLATRO.Framework.Cloud.WebSocketProxy;

/// <summary>
/// Signs in at the tunnel (POST to <see cref="WebSocketConfig.AuthEndpointUrl" /> with the access token and the header
/// TenantId; the answer's <c>webSocketUrl</c> is the connection's address), connects, and answers each request that
/// comes through the connection by sending it to <see cref="WebSocketConfig.ProxyBaseUrl" />. A request is a text
/// message <c>{id, method, path, headers, body}</c>, the answer <c>{id, status, headers, body}</c>, bodies in base64.
/// </summary>
public class WebSocketClientManager : IWebSocketClientManager
{
    /// <summary>
    /// The pause before each reconnect attempt. Failed attempts raise Error and are retried at this
    /// pace until one succeeds or a stop happens.
    /// </summary>
    private static readonly TimeSpan ReconnectDelay = TimeSpan.FromSeconds(5);

    private readonly WebSocketConfig _config;
    private readonly IHttpClientFactory _httpClientFactory;
    /// <summary>
    /// A ClientWebSocket allows only one send at a time, but answers come from concurrent tasks, so
    /// this lock makes them take turns.
    /// </summary>
    private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
    /// <summary>
    /// Built on first use by ForwardingClient and used only when no HttpClientName is set.
    /// </summary>
    private HttpClient? _ownHttpClient;
    private ClientWebSocket? _socket;
    /// <summary>
    /// Non-null from StartAsync until the end of StopAsync; StopAsync treats null as "not started".
    /// </summary>
    private CancellationTokenSource? _stop;
    /// <summary>
    /// A reconnect inside the loop replaces this with the task of the new loop.
    /// </summary>
    private Task? _receiving;
    /// <summary>
    /// Volatile because the receive loop reads it on pool threads while StopAsync writes it.
    /// </summary>
    private volatile bool _stopping;

    public WebSocketClientManager(WebSocketConfig config, IHttpClientFactory httpClientFactory)
    {
        ArgumentNullException.ThrowIfNull(config);
        ArgumentNullException.ThrowIfNull(httpClientFactory);
        _config = config;
        _httpClientFactory = httpClientFactory;
    }

    public bool IsConnected => _socket?.State == WebSocketState.Open;

    public event Func<WebSocketConnectedEventArgs, Task>? Connected;

    public event Func<WebSocketDisconnectedEventArgs, Task>? Disconnected;

    public event Func<WebSocketClientErrorEventArgs, Task>? Error;

    public async Task StartAsync()
    {
        // Only an open socket counts as started. Otherwise a connect runs, and its failures
        // (token, sign-in, handshake) reach the caller as exceptions, not as the Error event.
        if (IsConnected)
        {
            return;
        }

        // Cleared so that a later end of this connection counts as a loss, which allows a
        // reconnect.
        _stopping = false;
        _stop = new CancellationTokenSource();
        await ConnectAsync(_stop.Token).ConfigureAwait(false);
    }

    public async Task StopAsync()
    {
        // Snapshots are taken so that a reconnect replacing the fields mid-stop does not change
        // what is stopped here.
        var stop = _stop;
        var socket = _socket;
        if (stop == null)
        {
            return;
        }

        // Set before the close so the woken loop reports Stopped as true and does not reconnect.
        _stopping = true;
        if (socket?.State == WebSocketState.Open)
        {
            try
            {
                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "stopped", CancellationToken.None).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // The other side has gone already.
            }
        }

        // Cancelling wakes a pending receive or reconnect delay. Abort then ends the socket
        // without waiting for the other side's close frame.
        stop.Cancel();
        socket?.Abort();
        if (_receiving != null)
        {
            // Waiting here means Disconnected has been raised before StopAsync returns.
            await _receiving.ConfigureAwait(false);
        }

        _stop = null;
    }

    private async Task ConnectAsync(CancellationToken cancellationToken)
    {
        // The token is fetched again on every connect, reconnects included, so each attempt uses
        // whatever the callback gives at that moment.
        var token = await (_config.GetOAuthToken ?? throw new InvalidOperationException("WebSocketConfig.GetOAuthToken is not set."))(cancellationToken).ConfigureAwait(false);
        var webSocketUrl = await SignInAsync(token, cancellationToken).ConfigureAwait(false);

        var socket = new ClientWebSocket();
        socket.Options.SetRequestHeader("Authorization", "Bearer " + token);
        socket.Options.SetRequestHeader("TenantId", _config.ClientId.ToString());
        await socket.ConnectAsync(webSocketUrl, cancellationToken).ConfigureAwait(false);
        // Stored only after the handshake succeeds, so a failed attempt leaves _socket as it was.
        _socket = socket;
        Log($"connected to {webSocketUrl}");

        // Connected handlers finish before the receive loop starts, so no request is read first. A
        // handler's exception ends this attempt.
        await RaiseAsync(Connected, new WebSocketConnectedEventArgs(webSocketUrl)).ConfigureAwait(false);
        // Task.Run lets StartAsync return once connected while the loop runs on the thread pool.
        _receiving = Task.Run(() => ReceiveAsync(socket, cancellationToken));
    }

    private async Task<Uri> SignInAsync(string token, CancellationToken cancellationToken)
    {
        using (var request = new HttpRequestMessage(HttpMethod.Post, _config.AuthEndpointUrl))
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Headers.Add("TenantId", _config.ClientId.ToString());
            request.Content = new StringContent(JsonConvert.SerializeObject(new
            {
                instanceId = _config.InstanceId,
                product = _config.Product,
                productVersion = _config.ProductVersion,
                properties = _config.Properties
            }), Encoding.UTF8, "application/json");

            // Uses the factory client named after this class, so its settings can be set under
            // that name.
            using (var response = await _httpClientFactory.CreateClient(nameof(WebSocketClientManager)).SendAsync(request, cancellationToken).ConfigureAwait(false))
            {
                // A non-success status throws, and the connect attempt fails.
                response.EnsureSuccessStatusCode();
                var answer = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                // A missing or null webSocketUrl in the answer fails the connect attempt.
                return new Uri((string?)answer["webSocketUrl"] ?? throw new InvalidOperationException("The tunnel's sign-in named no websocket address."));
            }
        }
    }

    private async Task ReceiveAsync(ClientWebSocket socket, CancellationToken cancellationToken)
    {
        try
        {
            string? message;
            // The loop ends normally on a close frame, when ReadMessageAsync returns null. An
            // abort, cancellation or network failure arrives as an exception instead.
            while ((message = await ReadMessageAsync(socket, cancellationToken).ConfigureAwait(false)) != null)
            {
                var request = message;
                // Not awaited, so a slow local answer does not hold up reading. Answers can leave
                // out of order and are matched by their id.
                _ = Task.Run(() => AnswerAsync(socket, request, cancellationToken));
            }
        }
        catch (Exception ex) when (!_stopping && !cancellationToken.IsCancellationRequested)
        {
            // Only an unexpected end is reported. After a stop or cancellation the exception is
            // swallowed by the catch below.
            await RaiseAsync(Error, new WebSocketClientErrorEventArgs(ex)).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Stopped.
        }

        Log("disconnected");
        // Raised each time the loop ends; Stopped is true only when StopAsync caused the end.
        await RaiseAsync(Disconnected, new WebSocketDisconnectedEventArgs(_stopping)).ConfigureAwait(false);

        // A successful ConnectAsync starts a new receive loop, so this one returns and the new one
        // takes over reconnecting.
        while (_config.AutoReconnect && !_stopping && !cancellationToken.IsCancellationRequested)
        {
            try
            {
                await Task.Delay(ReconnectDelay, cancellationToken).ConfigureAwait(false);
                await ConnectAsync(cancellationToken).ConfigureAwait(false);
                return;
            }
            catch (OperationCanceledException)
            {
                // A cancellation during the delay or the connect ends the retries.
                return;
            }
            catch (Exception ex)
            {
                // Other failures are reported, and the next round waits again.
                await RaiseAsync(Error, new WebSocketClientErrorEventArgs(ex)).ConfigureAwait(false);
            }
        }
    }

    /// <summary>The next text message, or null once the connection is closed.</summary>
    private static async Task<string?> ReadMessageAsync(ClientWebSocket socket, CancellationToken cancellationToken)
    {
        // The buffer is reused for each fragment. Larger messages are gathered in the stream until
        // EndOfMessage, so a 40 KiB message takes at least three receives (16 + 16 + 8).
        var buffer = new ArraySegment<byte>(new byte[16 * 1024]);
        using (var message = new MemoryStream())
        {
            WebSocketReceiveResult result;
            do
            {
                result = await socket.ReceiveAsync(buffer, cancellationToken).ConfigureAwait(false);
                // A close frame, even in the middle of a message, drops what was gathered.
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    return null;
                }

                // Only the first result.Count bytes of the buffer belong to this fragment.
                message.Write(buffer.Array!, 0, result.Count);
            }
            while (!result.EndOfMessage);

            return Encoding.UTF8.GetString(message.ToArray());
        }
    }

    private async Task AnswerAsync(ClientWebSocket socket, string message, CancellationToken cancellationToken)
    {
        // Parsing is outside the try, so a message that is not valid JSON gets no answer and
        // raises no Error.
        var request = JObject.Parse(message);
        // The id is copied first so that even a 502 answer can be matched to its request.
        var answer = new JObject { ["id"] = request["id"] };
        try
        {
            // The method defaults to GET. Leading slashes are trimmed so the path resolves under
            // the base: a base path /api/ with path /orders/1 gives /api/orders/1, where an
            // untrimmed path would give /orders/1.
            using (var forward = new HttpRequestMessage(new HttpMethod((string?)request["method"] ?? "GET"),
                       new Uri(_config.ProxyBaseUrl ?? throw new InvalidOperationException("WebSocketConfig.ProxyBaseUrl is not set."),
                           ((string?)request["path"] ?? string.Empty).TrimStart('/'))))
            {
                var body = (string?)request["body"];
                if (body != null)
                {
                    // Text that is not valid base64 throws here and ends as a 502 answer.
                    forward.Content = new ByteArrayContent(Convert.FromBase64String(body));
                }

                // Host is skipped so the forwarded request carries the local address's host.
                // Headers the request refuses, such as Content-Type, are tried on the content, and
                // are dropped when there is no body.
                foreach (var header in (request["headers"] as JObject ?? new JObject()).Properties())
                {
                    if (!string.Equals(header.Name, "Host", StringComparison.OrdinalIgnoreCase)
                        && !forward.Headers.TryAddWithoutValidation(header.Name, (string?)header.Value))
                    {
                        forward.Content?.Headers.TryAddWithoutValidation(header.Name, (string?)header.Value);
                    }
                }

                Debug($"{forward.Method} {forward.RequestUri}");
                using (var response = await ForwardingClient().SendAsync(forward, cancellationToken).ConfigureAwait(false))
                {
                    var headers = new JObject();
                    // Response and content headers are merged, and repeated values are joined with
                    // commas.
                    foreach (var header in response.Headers.Concat(response.Content.Headers))
                    {
                        headers[header.Key] = string.Join(",", header.Value);
                    }

                    answer["status"] = (int)response.StatusCode;
                    answer["headers"] = headers;
                    // The whole local response is buffered in memory before it is encoded.
                    answer["body"] = Convert.ToBase64String(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                }
            }
        }
        catch (Exception ex)
        {
            await RaiseAsync(Error, new WebSocketClientErrorEventArgs(ex)).ConfigureAwait(false);
            // Any failure (bad address, refused connection, timeout) is answered with 502 and no
            // headers or body, after Error has been raised.
            answer["status"] = 502;
        }

        // The wait and the send use the loop's token, so after a stop a pending answer throws and
        // is not sent.
        await _sendLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            var bytes = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            await socket.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            _sendLock.Release();
        }
    }

    /// <summary>
    /// The named client where one is set, else the manager's own, which with <see cref="WebSocketConfig.BypassSsl" />
    /// trusts the local address's certificate by its thumbprint.
    /// </summary>
    private HttpClient ForwardingClient()
    {
        // A named client takes precedence, and BypassSsl and the thumbprint then have no effect
        // here.
        if (!string.IsNullOrWhiteSpace(_config.HttpClientName))
        {
            return _httpClientFactory.CreateClient(_config.HttpClientName);
        }

        if (_ownHttpClient == null)
        {
            var handler = new HttpClientHandler();
            if (_config.BypassSsl)
            {
                // The certificate is accepted when the normal checks pass, or when its SHA-1 hash
                // in hex matches the configured thumbprint, ignoring case.
                handler.ServerCertificateCustomValidationCallback = (_, certificate, _, errors) =>
                    errors == SslPolicyErrors.None
                    || string.Equals(certificate?.GetCertHashString(), _config.ProxyBaseUrlCertificateThumbprint, StringComparison.OrdinalIgnoreCase);
            }

            _ownHttpClient = new HttpClient(handler);
        }

        return _ownHttpClient;
    }

    /// <summary>
    /// Handlers run one after another, each awaited. One that throws stops the rest, and the
    /// exception reaches the code that raised the event.
    /// </summary>
    private static async Task RaiseAsync<T>(Func<T, Task>? handlers, T args)
    {
        if (handlers == null)
        {
            return;
        }

        foreach (Func<T, Task> handler in handlers.GetInvocationList())
        {
            await handler(args).ConfigureAwait(false);
        }
    }

    private void Log(string text)
    {
        if (_config.EnableLogging)
        {
            // Output goes to the Trace listeners, prefixed with the instance id.
            Trace.WriteLine($"[CloudTunnel] {_config.InstanceId}: {text}");
        }
    }

    private void Debug(string text)
    {
        if (_config.EnableDebugging)
        {
            // Debug lines appear only when both EnableDebugging and EnableLogging are set.
            Log(text);
        }
    }
}
