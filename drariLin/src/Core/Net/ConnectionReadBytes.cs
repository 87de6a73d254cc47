using System;

namespace drariLin.Core.Net
{
    /// <summary>
    /// Delegate type for events that are notified when binary information is
    /// received from the client
    /// </summary>
    /// <param name="ci">Details about the client connection</param>
    /// <param name="bytes">Pointer to buffer containing bytes received from client</param>
    /// <param name="len">Number of bytes received (may not fill whole buffer)</param>
    public delegate void ConnectionReadBytes(ClientInfo ci, Byte[] bytes, Int32 len);
}
