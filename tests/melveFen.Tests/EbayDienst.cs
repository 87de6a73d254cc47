/*
 * Runs a local HTTP server on a free loopback port for tests. A background thread records each
 * request and answers it with a status and body from the caller's function. Bodies for paths
 * containing "usermessages" or "additem" are gzip-compressed. Dispose closes the listener, and the
 * loop then exits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace melveFen.Tests
{
    /// <summary>A local stand-in for the eBay service: answers each request by its path; the user messages gzipped.</summary>
    internal sealed class EbayDienst : IDisposable
    {
        /// <summary>
        /// Used by the constructor's thread and by Dispose; closing it is what stops that thread.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// Each entry is the method, a space, the path, a newline and the request body. Entries are
        /// added on the listener thread under a lock on the list.
        /// </summary>
        public readonly List<string> Requests = new List<string>();

        public EbayDienst(Func<string, (int Status, string Body)> answer)
        {
            // Binding to port 0 lets the system pick a free port. The probe is stopped right away
            // so HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener needs prefixes that end with a slash, hence the trailing "/ebay/".
            Address = "http://localhost:" + port + "/ebay/";
            listener.Prefixes.Add(Address);
            listener.Start();
            // As a background thread it does not keep the test process alive.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        // GetContext blocks until a request arrives. After Dispose closes the
                        // listener it throws, and returning ends the thread.
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    string path = context.Request.Url.AbsolutePath;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        lock (Requests)
                        {
                            Requests.Add(context.Request.HttpMethod + " " + path + "\n" + reader.ReadToEnd());
                        }
                    }
                    // The answer function sees only the path; the body is only recorded.
                    var (status, text) = answer(path);
                    byte[] body = Encoding.UTF8.GetBytes(text);
                    if (path.Contains("usermessages") || path.Contains("additem"))
                    {
                        var gzip = new MemoryStream();
                        // leaveOpen keeps the MemoryStream usable after the GZipStream is
                        // disposed, which writes the gzip footer before ToArray copies the bytes.
                        using (var zip = new GZipStream(gzip, CompressionMode.Compress, true))
                        {
                            zip.Write(body, 0, body.Length);
                        }
                        body = gzip.ToArray();
                    }
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    // Close sends the response and frees the context before the next GetContext.
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public string Address { get; }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
