using System;

namespace drariLin.Core.Net
{
    /// <summary>
    /// Delegate type for events that are notified when something happens to the 
    /// client connection but that don't involve communication with the client
    /// </summary>
    /// <param name="ci">Details about the client connection</param>
    public delegate void ConnectionNotify(ClientInfo ci);
}
