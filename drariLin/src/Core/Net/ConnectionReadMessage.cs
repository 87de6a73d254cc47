using System;

namespace drariLin.Core.Net
{
    /// <summary>
    /// Delegate type for events that are notified when a complete message in
    /// received from the client
    /// </summary>
    /// <param name="ci">Details about the client connection</param>
    /// <param name="code">Message code associated with the message, or 0</param>
    /// <param name="bytes">Pointer to the message</param>
    /// <param name="len">Message length in bytes</param>
    public delegate void ConnectionReadMessage(ClientInfo ci, UInt32 code, Byte[] bytes, Int32 len);
}
