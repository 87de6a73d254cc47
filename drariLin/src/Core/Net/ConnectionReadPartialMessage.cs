using System;

namespace drariLin.Core.Net
{
    /// <summary>
    /// Delegate type for events that are notified when part of a complex
    /// message is received from the client
    /// </summary>
    /// <param name="ci">Details about the client connection</param>
    /// <param name="code">Message code associated with the message, or 0</param>
    /// <param name="bytes">Pointer to new data</param>
    /// <param name="start">Offset in mesage of new data</param>
    /// <param name="read">Size of new data</param>
    /// <param name="sofar">Length read so far</param>
    /// <param name="totallength">Total length, or 0 if unknown</param>
    public delegate void ConnectionReadPartialMessage(ClientInfo ci, UInt32 code,
                                                      Byte[] bytes, Int32 start,
                                                      Int32 read, Int32 sofar, Int32 totallength);
}
