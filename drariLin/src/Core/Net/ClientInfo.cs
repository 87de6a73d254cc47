/*
 * Wraps one accepted socket. BeginReceive starts a background thread that loops on Receive into
 * one reused 8 KB buffer and raises OnReadBytes for each block. A zero-byte read or a socket error
 * ends the loop through Close, which shuts the socket down and raises OnClose. Close can be
 * reached from a handler or from the loop, and the closed flag lets only the first call through.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace drariLin.Core.Net
{
    /// <summary>
    /// One client connection. BeginReceive reads on a thread of its own and reports every block
    /// through OnReadBytes, and the end of the connection through OnClose.
    /// </summary>
    public class ClientInfo
    {
        private readonly Socket socket;
        /// <summary>
        /// Checked and set under the lock in Close, so shutdown and OnClose happen once even when a
        /// handler and the receive loop both close.
        /// </summary>
        private bool closed;

        public event ConnectionReadBytes OnReadBytes;
        public event ConnectionClosed OnClose;

        public ClientInfo(Socket socket)
        {
            this.socket = socket;
        }

        public IPAddress RemoteAddress
        {
            get { return ((IPEndPoint)socket.RemoteEndPoint).Address; }
        }

        public void BeginReceive()
        {
            new Thread(ReceiveLoop) { IsBackground = true, Name = "drariLin.ClientInfo" }.Start();
        }

        public void Send(byte[] bytes)
        {
            socket.Send(bytes);
        }

        public void Close()
        {
            lock (this)
            {
                if (closed)
                {
                    return;
                }
                closed = true;
            }
            try
            {
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
                // the other side went first
            }
            socket.Close();
            ConnectionClosed onClose = OnClose;
            if (onClose != null)
            {
                onClose(this);
            }
        }

        private void ReceiveLoop()
        {
            // One buffer serves every Receive, so a handler must copy the len bytes it needs
            // before returning; the next read overwrites them.
            byte[] buffer = new byte[8192];
            while (true)
            {
                int nRead;
                try
                {
                    nRead = socket.Receive(buffer);
                }
                catch (SocketException)
                {
                    // A reset or failed socket counts as the end of the connection, the same as an
                    // orderly zero-byte read.
                    nRead = 0;
                }
                catch (ObjectDisposedException)
                {
                    // Thrown when Close already ran, for example from a handler on the previous
                    // block; the loop then ends quietly.
                    nRead = 0;
                }

                if (nRead == 0)
                {
                    Close();
                    return;
                }

                // Copied to a local so a handler removed between the null check and the call
                // cannot leave a null delegate to invoke.
                ConnectionReadBytes onReadBytes = OnReadBytes;
                if (onReadBytes != null)
                {
                    onReadBytes(this, buffer, nRead);
                }
            }
        }
    }
}
