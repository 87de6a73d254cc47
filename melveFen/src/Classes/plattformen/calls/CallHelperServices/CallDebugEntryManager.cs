/*
 * Collects everything about one call into a single CallDebugEntry: request headers, post fields,
 * upload names, URL and method, then response headers, status and body, plus free-text information
 * lines. The entry is handed to an optional debug session, and IsDebuggingActive only reports
 * whether a session was given. In the calling code, DebugCallStart comes first, then a response or
 * error method, then DebugCallEnd, which stamps the end time and marks the entry. AddInformation
 * and DebugCallEnd write only to the entry and work without a session, but DebugCallStart needs
 * one.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net;
using melveFen.Classes.plattformen.calls.DebugSession;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

internal class CallDebugEntryManager : ICallDebugEntryManager
{
    /// <summary>
    /// One entry per manager instance; every Debug method writes into it, so a manager serves a
    /// single call.
    /// </summary>
    private readonly CallDebugEntry _debugEntry;
    private readonly ICallDebugSession? _callDebugSession;

    public CallDebugEntryManager(ICallDebugSession? debugSession)
    {
        _debugEntry = new CallDebugEntry();
        _callDebugSession = debugSession;
    }

    public bool IsDebuggingActive => _callDebugSession != null;


    public void DebugInitWebRequest(WebRequest request, string callType, string url,
        Dictionary<string, byte[]> dictUploadFiles, string cGZIPFileUpload,
        IDictionary<string, string> postVariables)
    {
        DebugRequestHeaders(request);
        DebugPostVariables(postVariables);
        // Uploads are logged as request fields named after each file, each holding the gzip
        // payload string rather than the file bytes.
        DebugUploadFiles(dictUploadFiles, cGZIPFileUpload);
        _debugEntry.Request.Url = url;
        _debugEntry.Request.Method = callType;
    }

    public void AddInformation(string message)
    {
        _debugEntry.Information.Add(message);
    }

    private void DebugPostVariables(IDictionary<string, string> postDictionary)
    {
        foreach (var pair in postDictionary) AddField(pair.Key, pair.Value);
    }

    public void DebugCallStart(string cCallname)
    {
        // The null-forgiving operator means this throws when no session was given, so callers
        // check IsDebuggingActive first.
        _callDebugSession!.AddEntry(_debugEntry);
        _debugEntry.Name = cCallname;
        _debugEntry.Request.DateTime = DateTime.Now;
    }

    public void DebugCallEnd()
    {
        _debugEntry.Result.DateTime = DateTime.Now;
        _debugEntry.MarkAsReadyForSaveAndDelete();
    }

    public void DebugBinaryGzip(HttpWebResponse response, string cOutput)
    {
        DebugResponseHeaders(response);
        var sOutput = FormatData(cOutput);
        // Gzip output goes under the file key "gz" instead of the body; the JSON and XML paths
        // store it as Body.
        _debugEntry.Result.Files.Add("gz", sOutput);
        _debugEntry.Result.StatusCode = (int)response.StatusCode;
    }

    public void DebugPlainJson(HttpWebResponse response, string cOutput)
    {
        DebugResponseHeaders(response);
        var sOutput = FormatData(cOutput);
        DebugBody(sOutput, (int)response.StatusCode);
    }

    public void DebugPlainXml(HttpWebResponse response, string cOutput)
    {
        DebugResponseHeaders(response);
        DebugBody(cOutput, (int)response.StatusCode);
    }

    public void DebugError(int statusCode, string cError)
    {
        // Unlike the other response methods, this one checks for a session itself.
        if (IsDebuggingActive) DebugBody(cError, statusCode);
    }

    private void DebugBody(string output, int statusCoder)
    {
        _debugEntry.Result.Body = output;
        _debugEntry.Result.StatusCode = statusCoder;
    }

    private void DebugUploadFiles(Dictionary<string, byte[]> dictUploadFiles, string cGzipFileUpload)
    {
        foreach (var file in dictUploadFiles) AddField(file.Key, cGzipFileUpload);
    }

    private void DebugRequestHeaders(WebRequest request)
    {
        foreach (var key in request.Headers.AllKeys)
            _debugEntry.Request.Headers.Add(key, request.Headers[key]);
    }

    private void DebugResponseHeaders(HttpWebResponse response)
    {
        // Response headers go into the result header collection of the entry.
        foreach (var key in response.Headers.AllKeys)
            _debugEntry.Result.Headers.Add(key, response.Headers[key]);
    }

    /// <summary>
    /// Parses the text as JSON and returns it re-serialized with indentation; any parse failure,
    /// such as for XML or plain text, returns the input unchanged.
    /// </summary>
    private string FormatData(string data)
    {
        try
        {
            return JToken.Parse(data).ToString();
        }
        catch (Exception)
        {
            return data;
        }
    }

    private void AddField(string key, string value)
    {
        _debugEntry.Request.Fields.Add(key, value);
    }
}
