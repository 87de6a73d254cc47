namespace CYLATRO.Framework.Cloud.WebSocketProxy.EventArgs;

/// <summary>
/// The websocket client is connected to the address named.
/// </summary>
public class WebSocketConnectedEventArgs : System.EventArgs
{
    public WebSocketConnectedEventArgs(Uri webSocketUrl)
    {
        WebSocketUrl = webSocketUrl;
    }

    public Uri WebSocketUrl { get; }
}
