using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace drariLin.Core.Net
{
    /// <summary>
    /// Listens on one address and port and hands every accepted connection to Connect. A
    /// connection that Connect refuses is closed at once.
    /// </summary>
    public class Server
    {
        private readonly TcpListener listener;
        private Thread acceptThread;

        public event ClientEvent Connect;

        /// <summary>
        /// Binds at once, so a port in use fails here.
        /// </summary>
        public Server(IPAddress address, int port)
        {
            listener = new TcpListener(address, port);
            listener.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "drariLin.Server" };
            acceptThread.Start();
        }

        public void Close()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = listener.AcceptSocket();
                }
                catch (SocketException)
                {
                    return; // listener stopped
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                ClientInfo client = new ClientInfo(socket);
                ClientEvent connect = Connect;
                if (connect == null || !connect(this, client))
                {
                    client.Close();
                }
            }
        }
    }
}
