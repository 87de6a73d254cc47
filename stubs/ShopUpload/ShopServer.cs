// Stand-in for the web shop's invoice plug-in endpoint /plugins/km_rechnungen/io.php: a local HTTP server on 127.0.0.1 that stores what is posted.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace ShopUpload
{
    /// <summary>
    /// Answers POSTs to /plugins/km_rechnungen/io.php?cKey=…&amp;bData=…: 403 when cKey (base64) is not the shop's key,
    /// 400 without bData or without Content-Length. A plain POST stores the decoded bData as a line in eingang.csv; a multipart
    /// POST stores its "upload" part under its file name. Both go into the given folder, which it creates.
    /// </summary>
    public class ShopServer : IDisposable
    {
        public const string PLUGIN_PFAD = "/plugins/km_rechnungen/io.php";

        private readonly HttpListener Listener = new HttpListener();
        private readonly string Schluessel;
        private readonly string Ordner;

        public ShopServer(int port, string schluessel, string ordner)
        {
            Schluessel = schluessel;
            Ordner = ordner;
            Directory.CreateDirectory(ordner);
            Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            Listener.Start();
            new Thread(Empfange) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            // ShopUpload.exe PORT KEY FOLDER
            using (new ShopServer(int.Parse(args[0]), args[1], args[2]))
            {
                Console.WriteLine("http://127.0.0.1:" + args[0] + PLUGIN_PFAD + " - Strg+C beendet");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Empfange()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext context;
                try { context = Listener.GetContext(); }
                catch (Exception) { return; }
                try { context.Response.StatusCode = Beantworte(context.Request); }
                // The listener has answered the request itself (a POST without Content-Length: 411) and closed its response.
                catch (ObjectDisposedException) { continue; }
                catch (Exception) { context.Response.StatusCode = 500; }
                context.Response.Close();
            }
        }

        private int Beantworte(HttpListenerRequest request)
        {
            if (request.HttpMethod != "POST" || request.Url.AbsolutePath != PLUGIN_PFAD) { return 404; }
            // Read raw: the uploader puts base64 into the query unescaped, so a '+' must not become a space.
            string cKey = Parameter(request.RawUrl, "cKey"), bData = Parameter(request.RawUrl, "bData");
            if (cKey == null || Encoding.UTF8.GetString(Convert.FromBase64String(cKey)) != Schluessel) { return 403; }
            if (string.IsNullOrEmpty(bData) || request.Headers["Content-Length"] == null && request.Headers["Transfer-Encoding"] == null) { return 400; }
            byte[] body;
            using (var ms = new MemoryStream()) { request.InputStream.CopyTo(ms); body = ms.ToArray(); }
            if (request.ContentType == null || !request.ContentType.StartsWith("multipart/form-data"))
            {
                File.AppendAllText(Path.Combine(Ordner, "eingang.csv"), Encoding.UTF8.GetString(Convert.FromBase64String(bData)) + "\n");
                return 200;
            }
            string boundary = "--" + request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9).Trim('"');
            string text = Encoding.GetEncoding(28591).GetString(body);
            foreach (string teil in text.Split(new[] { boundary }, StringSplitOptions.None))
            {
                int kopfEnde = teil.IndexOf("\r\n\r\n");
                if (kopfEnde < 0 || teil.IndexOf("name=upload", 0, kopfEnde) < 0 && teil.IndexOf("name=\"upload\"", 0, kopfEnde) < 0) { continue; }
                int f = teil.IndexOf("filename=", 0, kopfEnde) + 9;
                string name = Path.GetFileName(teil.Substring(f, teil.IndexOfAny(new[] { '\r', ';' }, f) - f).Trim('"'));
                string inhalt = teil.Substring(kopfEnde + 4, teil.Length - kopfEnde - 6);
                File.WriteAllBytes(Path.Combine(Ordner, name), Encoding.GetEncoding(28591).GetBytes(inhalt));
                return 200;
            }
            return 400;
        }

        private static string Parameter(string rawUrl, string name)
        {
            int q = rawUrl.IndexOf('?');
            if (q < 0) { return null; }
            foreach (string paar in rawUrl.Substring(q + 1).Split('&'))
            {
                if (paar.StartsWith(name + "=")) { return Uri.UnescapeDataString(paar.Substring(name.Length + 1)); }
            }
            return null;
        }

        public void Dispose()
        {
            Listener.Close();
        }
    }
}
