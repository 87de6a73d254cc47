using System;

namespace drariLin.Core.Net
{
    /// <summary>
    /// Delegate type for events that are notified when textual information is
    /// received from the client
    /// </summary>
    /// <param name="ci">Details about the client connection</param>
    /// <param name="text">Text sent from the client</param>
    public delegate void ConnectionRead(ClientInfo ci, String text);
}
