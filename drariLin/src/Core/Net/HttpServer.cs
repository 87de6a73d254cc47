/*
 * Gathers the raw bytes of each connection the Server accepts in a per-connection MemoryStream.
 * Read waits for the blank line that ends the header and then for Content-Length body bytes.
 * Answer then runs the handlers under one shared lock and sends the complete response, and the
 * connection is closed, so each connection carries one request. ParseHeader fills method, URL,
 * page, query, headers and cookies; a POST body is parsed as form fields into the same Query
 * dictionary. Sessions live in a synchronized Hashtable shared by all connections and are found or
 * created by RequestSession.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace drariLin.Core.Net
{
    /// <summary>
    /// HTTP on top of Server: reads one request per connection, offers it to the handlers in their
    /// order until one takes it, writes the response and closes the connection. It keeps the
    /// sessions of the mobile clients, keyed by their ID; a client names its session with the
    /// query parameter "_sessid".
    /// </summary>
    public class HttpServer
    {
        /// <summary>
        /// One lock for all connections: each connection reads on its own thread, but handlers
        /// never run at the same time.
        /// </summary>
        private readonly object requestLock = new object();

        public List<IHttpHandler> Handlers = new List<IHttpHandler>();

        /// <summary>
        /// Session ID to Session.
        /// </summary>
        public Hashtable sessions = Hashtable.Synchronized(new Hashtable());

        public HttpServer(Server server)
        {
            server.Connect += ClientConnect;
        }

        private bool ClientConnect(Server serv, ClientInfo client)
        {
            // Buffer, request and nBodyStart are captured by the closure below and persist across
            // the blocks of this one connection.
            MemoryStream buffer = new MemoryStream();
            HttpRequest request = new HttpRequest { From = client.RemoteAddress };
            int nBodyStart = 0;
            // Each block is appended and the whole buffer examined again; once the request is
            // complete the answer is sent and the connection closed.
            client.OnReadBytes += (ci, bytes, len) =>
            {
                buffer.Write(bytes, 0, len);
                if (Read(request, buffer, ref nBodyStart))
                {
                    ci.Send(Answer(request));
                    ci.Close();
                }
            };
            client.BeginReceive();
            // True keeps the connection open; false would make Server close it at once.
            return true;
        }

        /// <summary>
        /// Takes what has come so far; true once the request is whole.
        /// </summary>
        private static bool Read(HttpRequest request, MemoryStream buffer, ref int nBodyStart)
        {
            byte[] data = buffer.ToArray();
            if (!request.GotHeader)
            {
                // ASCII decoding gives one char per byte, so a char index is also a byte index.
                // For "GET / HTTP/1.1\r\nHost: x\r\n\r\n" the terminator is at 23 and the body
                // starts at byte 27.
                string text = Encoding.ASCII.GetString(data);
                int nHeaderEnd = text.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (nHeaderEnd < 0)
                {
                    return false;
                }
                ParseHeader(request, text.Substring(0, nHeaderEnd));
                nBodyStart = nHeaderEnd + 4;
            }

            // Counts only body bytes. When a Content-Length does not parse, TryParse writes 0, so
            // the request completes with an empty body.
            request.BytesRead = data.Length - nBodyStart;
            if (request.BytesRead < request.ContentLength)
            {
                return false;
            }
            // Bytes beyond ContentLength are ignored.
            request.Content = Encoding.UTF8.GetString(data, nBodyStart, request.ContentLength);
            if (request.Method == MethodType.POST)
            {
                // Form fields are parsed after the URL query, so a field overwrites a URL
                // parameter of the same name.
                ParseQuery(request.Query, request.Content);
            }
            return true;
        }

        /// <summary>
        /// Request line, headers, cookies and query string.
        /// </summary>
        public static void ParseHeader(HttpRequest request, string headerText)
        {
            request.GotHeader = true;
            request.HeaderText = headerText;
            string[] lines = headerText.Split(new[] { "\r\n" }, StringSplitOptions.None);
            string[] requestLine = lines[0].Split(' ');
            MethodType method;
            // An unknown or lower-case method name falls back to GET; missing URL and version
            // parts get "/" and "HTTP/1.0".
            request.Method = Enum.TryParse(requestLine[0], out method) ? method : MethodType.GET;
            request.Url = requestLine.Length > 1 ? requestLine[1] : "/";
            request.HttpVersion = requestLine.Length > 2 ? requestLine[2] : "HTTP/1.0";

            int nQuery = request.Url.IndexOf('?');
            // The page is URL-decoded as a whole; the query string stays raw and is decoded pair
            // by pair in ParseQuery.
            request.Page = WebUtility.UrlDecode(nQuery < 0 ? request.Url : request.Url.Substring(0, nQuery));
            request.QueryString = nQuery < 0 ? "" : request.Url.Substring(nQuery + 1);
            ParseQuery(request.Query, request.QueryString);

            for (int i = 1; i < lines.Length; i++)
            {
                int nColon = lines[i].IndexOf(':');
                if (nColon > 0)
                {
                    // Only the first colon splits, so "Host: a:8080" keeps the port in the value;
                    // a repeated header keeps its last value.
                    request.Header[lines[i].Substring(0, nColon).Trim()] = lines[i].Substring(nColon + 1).Trim();
                }
            }

            string value;
            if (request.Header.TryGetValue("Host", out value))
            {
                request.Host = value;
            }
            if (request.Header.TryGetValue("Content-Length", out value))
            {
                int.TryParse(value, out request.ContentLength);
            }
            if (request.Header.TryGetValue("Cookie", out value))
            {
                foreach (string cookie in value.Split(';'))
                {
                    int nEquals = cookie.IndexOf('=');
                    if (nEquals > 0)
                    {
                        request.Cookies[cookie.Substring(0, nEquals).Trim()] = cookie.Substring(nEquals + 1).Trim();
                    }
                }
            }
        }

        private static void ParseQuery(Dictionary<string, string> query, string text)
        {
            foreach (string pair in text.Split('&'))
            {
                // Skips the empty pieces of "a=1&&b=2" or of a trailing "&".
                if (pair.Length == 0)
                {
                    continue;
                }
                int nEquals = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(nEquals < 0 ? pair : pair.Substring(0, nEquals));
                // A key without "=" gets an empty value; for a duplicate key the last one wins.
                query[key] = nEquals < 0 ? "" : WebUtility.UrlDecode(pair.Substring(nEquals + 1));
            }
        }

        /// <summary>
        /// Runs the handlers, one request at a time, and builds the bytes of the response.
        /// </summary>
        private byte[] Answer(HttpRequest request)
        {
            HttpResponse response = new HttpResponse();
            lock (requestLock)
            {
                try
                {
                    if (!HandleRequest(request, response))
                    {
                        response.ReturnCode = 404;
                    }
                }
                catch (Exception e)
                {
                    // Unwraps one level, so a handler's exception wrapped once in another reports
                    // its own message.
                    Exception cause = e.InnerException ?? e;
                    response.ReturnCode = 500;
                    response.ContentType = "text/plain";
                    // Clears any raw body a handler had set, so the error text is what gets sent.
                    response.RawContent = null;
                    response.Content = cause.Message;
                }
            }

            // Raw bytes go out as they are; otherwise Content is encoded as UTF-8, and a null
            // Content gives an empty body.
            byte[] body = response.RawContent ?? Encoding.UTF8.GetBytes(response.Content ?? "");
            StringBuilder head = new StringBuilder();
            // The reason text is the HttpStatusCode member name, for example 404 gives "NotFound";
            // a code with no member prints as the number.
            head.AppendFormat("HTTP/1.1 {0} {1}\r\n", response.ReturnCode, ((HttpStatusCode)response.ReturnCode).ToString());
            head.AppendFormat("Content-Type: {0}{1}\r\n", response.ContentType, response.RawContent == null ? "; charset=utf-8" : "");
            head.AppendFormat("Content-Length: {0}\r\n", body.Length);
            foreach (KeyValuePair<string, string> header in response.Header)
            {
                head.AppendFormat("{0}: {1}\r\n", header.Key, header.Value);
            }
            // Matches the one-request-per-connection close in ClientConnect.
            head.Append("Connection: close\r\n\r\n");

            byte[] headBytes = Encoding.ASCII.GetBytes(head.ToString());
            byte[] answer = new byte[headBytes.Length + body.Length];
            headBytes.CopyTo(answer, 0);
            body.CopyTo(answer, headBytes.Length);
            return answer;
        }

        /// <summary>
        /// Offers the request to the handlers in their order; false when none took it.
        /// </summary>
        public bool HandleRequest(HttpRequest request, HttpResponse response)
        {
            foreach (IHttpHandler handler in Handlers)
            {
                // The first handler that returns true ends the search, so handler order decides
                // which one serves a URL.
                if (handler.Process(this, request, response))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The session that the request names with "_sessid" (a leading "*" aside), else a new one.
        /// </summary>
        public Session RequestSession(HttpRequest request)
        {
            // Cached on the request, so several calls during one request share one session.
            if (request.Session != null)
            {
                return request.Session;
            }

            // TrimStart removes every leading asterisk, so "**ab" looks up "ab".
            string id = request.QueryParam("_sessid").TrimStart('*');
            // An empty or unknown ID gives a new session, which is registered at once under its
            // own ID.
            Session session = id.Length > 0 ? sessions[id] as Session : null;
            if (session == null)
            {
                session = new Session(request.From);
                sessions[session.ID] = session;
            }
            request.Session = session;
            return session;
        }

        public bool IsValidSession(string id)
        {
            // Hashtable.ContainsKey throws on a null key, hence the guard.
            return id != null && sessions.ContainsKey(id);
        }

        /// <summary>
        /// Registers the request's session again, so a client whose session was removed goes on.
        /// </summary>
        public void RenewSession(HttpRequest request)
        {
            // RequestSession may return the session cached on the request even after it was
            // removed from the table; writing it back below registers it again.
            Session session = RequestSession(request);
            session.Touch();
            sessions[session.ID] = session;
        }
    }
}
