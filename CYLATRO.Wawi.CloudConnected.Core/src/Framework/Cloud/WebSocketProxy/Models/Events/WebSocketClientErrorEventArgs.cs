namespace CYLATRO.Framework.Cloud.WebSocketProxy.Models.Events;

/// <summary>
/// The websocket client failed: signing in, connecting, or forwarding a request.
/// </summary>
public class WebSocketClientErrorEventArgs : System.EventArgs
{
    public WebSocketClientErrorEventArgs(Exception exception)
    {
        Exception = exception;
    }

    public Exception Exception { get; }
}
