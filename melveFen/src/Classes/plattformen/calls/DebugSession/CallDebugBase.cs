/*
 * Shared shape of one logged request or response: status code, headers, body, named file contents
 * and a time. Subclasses set Type, which labels the section heading when the entry is written.
 */
using System;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.DebugSession
{
    public class CallDebugBase
    {
        public int StatusCode { get; set; }
        
        public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public string Body { get; set; } = string.Empty;

        public IDictionary<string, string> Files { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Stays DateTime.MinValue unless a caller sets it, and that value then appears in the
        /// written heading.
        /// </summary>
        public DateTime DateTime { get; set; } = DateTime.MinValue;

        public string Type { get; protected set; } = "NoTypeDefined";
    }
}
