using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace melveFen.Tests
{
    /// <summary>The Amazon service on this machine: it keeps each request (path, authorization, body) and answers with the given result.</summary>
    internal sealed class AmazonDienst : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly List<string> Anfragen = new List<string>();

        /// <summary>The addresses of the requests, with their query.</summary>
        public readonly List<string> Adressen = new List<string>();

        /// <summary>The bodies of the requests as sent (a gzipped upload is not text).</summary>
        public readonly List<byte[]> Rohdaten = new List<byte[]>();

        public AmazonDienst(string antwort)
            : this(pfad => Encoding.UTF8.GetBytes(antwort))
        {
        }

        /// <summary>A service that answers each request with the bytes that <paramref name="antwort"/> gives for its path.</summary>
        public AmazonDienst(Func<string, byte[]> antwort)
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            Adresse = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            _listener.Prefixes.Add(Adresse + "/");
            _listener.Start();
            Task.Run(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    using (var body = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(body);
                        lock (Anfragen)
                        {
                            Anfragen.Add(context.Request.Url.AbsolutePath + "|" + context.Request.Headers["Authorization"] + "|" + Encoding.UTF8.GetString(body.ToArray()));
                            Rohdaten.Add(body.ToArray());
                            Adressen.Add(context.Request.Url.PathAndQuery);
                        }
                    }
                    var bytes = antwort(context.Request.Url.AbsolutePath);
                    context.Response.ContentType = "text/xml";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            });
        }

        public string Adresse { get; }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
