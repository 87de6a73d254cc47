/*
 * Describes an outgoing reply: a status code (200 unless set), a content type (text/html by
 * default), extra headers, and either text or raw byte content.
 */
using System.Collections.Generic;

namespace drariLin.Core.Net
{
    public class HttpResponse
    {
        public string Url;
        public string Content;
        public byte[] RawContent;
        public int ReturnCode = 200;
        public Dictionary<string, string> Header = new Dictionary<string, string>();
        public string ContentType = "text/html";

        public HttpResponse()
        {
        }
        public HttpResponse(int code, string content)
        {
            ReturnCode = code;
            Content = content;
        }
        public void MakeRedirect(string newurl)
        {
            // 303 See Other makes the client fetch the Location URL with GET; the HTML body is
            // only a fallback link.
            ReturnCode = 303;
            Header["Location"] = newurl;
            Content = "This document is requesting a redirection to <a href=" + newurl + ">" + newurl + "</a>";
        }

    }
}
