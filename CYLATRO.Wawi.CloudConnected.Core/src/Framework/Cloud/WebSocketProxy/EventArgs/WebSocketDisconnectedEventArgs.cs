namespace CYLATRO.Framework.Cloud.WebSocketProxy.EventArgs;

/// <summary>
/// The websocket client's connection has ended, by a stop or by the other side.
/// </summary>
public class WebSocketDisconnectedEventArgs : System.EventArgs
{
    public WebSocketDisconnectedEventArgs(bool stopped)
    {
        Stopped = stopped;
    }

    /// <summary>True when this side stopped the connection.</summary>
    public bool Stopped { get; }
}
