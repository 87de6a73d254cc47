/*
 * Request side of a logged call, adding URL, HTTP method and form fields; the constructor sets
 * Type so the written heading reads "Request".
 */
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.DebugSession
{
    public class CallDebugRequest : CallDebugBase
    {
        public IDictionary<string, string> Fields { get; } = new Dictionary<string, string>();

        public CallDebugRequest()
        {
            Type = "Request";
        }
        
        public string Url { get; set; }
        
        public string Method { get; set; }
    }
}
