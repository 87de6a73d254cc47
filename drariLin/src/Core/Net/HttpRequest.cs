/*
 * Holds the state of one HTTP request: the request line parts, header and cookie maps, body, byte
 * counters, client address and an optional Session. Query values can be read as raw strings
 * through QueryParam, or wrapped in TypeConvert through the string indexer. Both treat a missing
 * key as an empty string rather than throwing.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using drariLin.Core.Helper;
using drariLin.Core.Net;

namespace drariLin.Core.Net
{
    public class HttpRequest
    {
        public bool GotHeader = false;
        public MethodType Method;
        public string Url;
        public string Page;
        public string HttpVersion;
        public string Host;
        public string Content;
        public string HeaderText;
        public string QueryString;
        public IPAddress From = null;
        public int ContentLength = 0;
        public int BytesRead = 0;
        public Dictionary<string, string> Query = new Dictionary<string, string>();
        public Dictionary<string, string> Header = new Dictionary<string, string>();
        public Dictionary<string, string> Cookies = new Dictionary<string, string>();
        public Session Session = null;

        public string QueryParam(string Key)
        {
            // Checking first avoids the KeyNotFoundException that the Dictionary indexer throws
            // for an absent key.
            if(Query.ContainsKey(Key))
            {
                return Query[Key];
            }
            else
            {
                return "";
            }
        }

        public TypeConvert this[string key]
        {
            get
            {
                if(Query.ContainsKey(key))
                {
                    return new TypeConvert(Query[key]);
                }
                else
                {
                    return new TypeConvert("");
                }
            }
            // The setter stores value.ToString() in Query, adding the key or overwriting it, so
            // later reads return that string form.
            set
            {
                Query[key] = value.ToString();
            }
        }
    }
}
