/*
 * Serves files from the Template folder under the application's base directory, picking the
 * content type from a static extension table. Process strips one leading slash, maps an empty path
 * to app.html, returns false for unlisted extensions and answers 404 when the path leaves the
 * folder or the file is missing. Otherwise it returns the file's bytes. For wms.config.js, while
 * Substitute is on, it first replaces {sessionid} with the ID of the request's session.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using drariLin.Core.Net;

namespace drariLin
{
    public class SubstitutingFileReader : IHttpHandler
    {
        private bool substitute = true;
        /// <summary>
        /// Public and static, so entries added anywhere change what every reader serves. Keys
        /// include the dot, and Hashtable's default comparison is case-sensitive.
        /// </summary>
        public static Hashtable MimeTypes = new Hashtable();

        public bool Substitute
        {
            get { return substitute; }
            set { substitute = value; }
        }

        static SubstitutingFileReader()
        {
            MimeTypes[".html"] = "text/html";
            MimeTypes[".htm"] = "text/html";
            MimeTypes[".css"] = "text/css";
            MimeTypes[".js"] = "application/x-javascript";
            MimeTypes[".png"] = "image/png";
            MimeTypes[".gif"] = "image/gif";
            MimeTypes[".jpg"] = "image/jpeg";
            MimeTypes[".jpeg"] = "image/jpeg";
            MimeTypes[".ico"] = "image/ico";
            MimeTypes[".wav"] = "audio/wav";
            MimeTypes[".mp3"] = "audio/mp3";
            MimeTypes[".json"] = "application/json";
            MimeTypes[".appcache"] = "text/cache-manifest";
        }

        public virtual bool Process(HttpServer server, HttpRequest request, HttpResponse response)
        {
            string page = request.Page;
            if (page.Substring(0, 1).ToString() == @"/")
            {
                page = page.Substring(1);
            }
            if (page.Length == 0)
            {
                page = "app.html";
            }

            string basePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template"));
            string fullname = Path.GetFullPath(Path.Combine(basePath, page));
            string extension = Path.GetExtension(fullname);

            // Unlisted extensions, e.g. ".txt" or ".HTML", return false with the response
            // untouched.
            if (MimeTypes[extension] == null)
                return false;

            // GetFullPath has already resolved "..", so "a/../../x.js" ends outside basePath and
            // gets 404.
            if (!IsInsideFolder(fullname, basePath) || !File.Exists(fullname))
            {
                response.ReturnCode = 404; // not found
                return true;
            }

            string fext = Path.GetExtension(fullname);
            string ctype = (string)MimeTypes[fext];
            if (ctype == null) ctype = "application/octet-stream";
            response.ContentType = ctype;

            try
            {
                response.RawContent = File.ReadAllBytes(fullname);

                // Tests the request path, not fullname, so only exactly "wms.config.js" is
                // substituted.
                if (substitute && page == "wms.config.js")
                {
                    Session session = server.RequestSession(request);

                    string s = Encoding.UTF8.GetString(response.RawContent);
                    s = s.Replace("{sessionid}", session.ID);
                    response.RawContent = Encoding.UTF8.GetBytes(s);
                }
            }
            catch (Exception e)
            {
                response.ReturnCode = 500;//error
                response.Content = e.Message;
                return true;
            }
            return true;
        }

        private static bool IsInsideFolder(string fullname, string basePath)
        {
            // The trailing separator keeps a sibling folder such as "Template2" from passing as
            // inside "Template".
            string prefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? basePath
                : basePath + Path.DirectorySeparatorChar;
            return fullname.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }
    }
}
