using CYLATRO.Framework.Cloud.WebSocketProxy.EventArgs;
using CYLATRO.Framework.Cloud.WebSocketProxy.Models.Events;

namespace CYLATRO.Framework.Cloud.WebSocketProxy.Interfaces;

/// <summary>
/// The client side of the cloud's tunnel: it signs in, holds the websocket connection and answers the requests that
/// come through it from the local address.
/// </summary>
public interface IWebSocketClientManager
{
    bool IsConnected { get; }

    event Func<WebSocketConnectedEventArgs, Task>? Connected;

    event Func<WebSocketDisconnectedEventArgs, Task>? Disconnected;

    event Func<WebSocketClientErrorEventArgs, Task>? Error;

    Task StartAsync();

    Task StopAsync();
}
