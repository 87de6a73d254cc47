using System;

namespace drariLin.Core.Net
{
    /// <summary>
    /// Delegate type for an event that is called when a client connection is closed
    /// </summary>
    /// <param name="ci">Details about the client connection</param>
    public delegate void ConnectionClosed(ClientInfo ci);
}
