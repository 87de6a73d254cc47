using System.Collections.Generic;
using System.Net;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

/// <summary>
/// Records call requests, responses and errors while debugging is active.
/// </summary>
public interface ICallDebugEntryManager
{
    bool IsDebuggingActive { get;  }
    /// <summary>
    /// Receives the request together with upload files, gzip upload and post variables for the log.
    /// </summary>
    void DebugInitWebRequest(WebRequest request, string callType, string url, Dictionary<string, byte[]> dictUploadFiles,
        string cGZIPFileUpload, IDictionary<string, string> postVariables);

    void AddInformation(string message);
    void DebugCallStart(string cCallname);
    void DebugCallEnd();

    // Debug output, binary response, gzipped
    void DebugBinaryGzip(HttpWebResponse response, string cOutput);

    // Debug output, p lain response as json
    void DebugPlainJson(HttpWebResponse response, string cOutput);

    // Debug output, p lain response as xml
    void DebugPlainXml(HttpWebResponse response, string cOutput);

    void DebugError(int statusCode, string cError);
}
