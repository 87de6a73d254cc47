/*
 * Builds one HttpWebRequest from a call's request model and sends it, handing back the raw
 * HttpWebResponse. The verb comes from the model's CallType, and the credentials come from its
 * Authorization or AuthToken. The post variables, upload files and upload data are read from the
 * managers given to the constructor, so the call has to fill them before HandleRequest runs. When
 * debugging is active, the request is recorded before its body is written.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;

/// <summary>
/// Sends a call's post variables and upload files as one multipart request (DELETE without a body) and hands back
/// the service's reply.
/// </summary>
internal class CallRequestHandler
{
    private readonly ICallDebugEntryManager _callDebugEntryManager;
    private readonly ICallUploadDataManager _callUploadDataManager;
    private readonly ICallPostVariableManager _callPostVariableManager;

    public CallRequestHandler(ICallDebugEntryManager callDebugEntryManager, ICallUploadDataManager callUploadDataManager,
        ICallPostVariableManager callPostVariableManager)
    {
        _callDebugEntryManager = callDebugEntryManager;
        _callUploadDataManager = callUploadDataManager;
        _callPostVariableManager = callPostVariableManager;
    }

    /// <summary>Asks the service to answer in the request's charset (header X-Return-Charset: utf-8).</summary>
    public bool UseXReturnCharset { get; set; }

    public HttpWebResponse HandleRequest(ICallRequestModel requestModel)
    {
        return HandleInitRequest(requestModel, CancellationToken.None);
    }

    public HttpWebResponse HandleInitRequest(ICallRequestModel requestModel, CancellationToken cancellationToken)
    {
        var request = (HttpWebRequest)WebRequest.Create(requestModel.URL);
        // Delete and Get keep their verbs; any other call type goes out as POST, yet the body is
        // written only for CallType.Post.
        string method = requestModel.CallType == CallType.Delete ? "DELETE" : requestModel.CallType == CallType.Get ? "GET" : "POST";
        request.Method = method;
        request.KeepAlive = false;
        // A ready Authorization value wins over AuthToken; with both empty, no Authorization
        // header is sent.
        if (!string.IsNullOrEmpty(requestModel.Authorization))
        {
            request.Headers[HttpRequestHeader.Authorization] = requestModel.Authorization;
        }
        else if (!string.IsNullOrEmpty(requestModel.AuthToken))
        {
            request.Headers[HttpRequestHeader.Authorization] = "Bearer " + requestModel.AuthToken;
        }

        if (UseXReturnCharset)
        {
            request.Headers["X-Return-Charset"] = "utf-8";
        }

        if (_callDebugEntryManager.IsDebuggingActive)
        {
            _callDebugEntryManager.DebugInitWebRequest(request, method, requestModel.URL, _callUploadDataManager.GetAllUploadFiles(),
                requestModel.GzipFileUpload, _callPostVariableManager.CallPostVariables());
        }

        // While the body is written or the reply is awaited, cancelling the token aborts the
        // request; once the block is left, the registration is disposed and a later cancel no
        // longer touches it.
        using (cancellationToken.Register(request.Abort))
        {
            if (requestModel.CallType == CallType.Post)
            {
                WriteBody(request);
            }

            // A reply with an error status throws (WebException), which the call manager turns into the call's error.
            return (HttpWebResponse)request.GetResponse();
        }
    }

    private void WriteBody(HttpWebRequest request)
    {
        // The boundary is the current tick count in hex, so it differs from call to call; it is
        // not checked against the content.
        string boundary = "----------------------------" + DateTime.Now.Ticks.ToString("x");
        request.ContentType = "multipart/form-data; boundary=" + boundary;

        // The body is built in memory first so that ContentLength is known before the request
        // stream is opened.
        using var body = new MemoryStream();
        _callPostVariableManager.AppendPostValuesToStream(boundary, body);
        foreach (var file in _callUploadDataManager.GetAllUploadFiles())
        {
            // Each file's key serves as both its field name and its filename, and every file is
            // sent as octet-stream.
            byte[] header = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Key +
                "\"; filename=\"" + file.Key + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(header, 0, header.Length);
            body.Write(file.Value, 0, file.Value.Length);
        }

        // The upload data (a document upload's zip, its JSON metadata and its sequence number) as parts of their own.
        foreach (var data in _callUploadDataManager.GetAllUploadData())
        {
            // A sequence number goes out as its decimal text, so 7 becomes the single byte "7";
            // other upload data is sent as its bytes.
            byte[] content = data.UploadType == UploadDataType.SequenceNumber ? Encoding.UTF8.GetBytes(data.Number.ToString()) : data.Data;
            byte[] header = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + data.Name + "\""
                + (data.Filename != null ? "; filename=\"" + data.Filename + "\"" : string.Empty)
                + (data.UploadType == UploadDataType.Zip ? "\r\nContent-Type: application/zip" : data.UploadType == UploadDataType.MetadataJson ? "\r\nContent-Type: application/json" : string.Empty)
                + "\r\n\r\n");
            body.Write(header, 0, header.Length);
            body.Write(content, 0, content.Length);
        }

        // The closing boundary ends in "--", which marks the last part of the multipart body.
        byte[] trailer = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
        body.Write(trailer, 0, trailer.Length);

        request.ContentLength = body.Length;
        using Stream requestStream = request.GetRequestStream();
        // Writing left the position at the end; without the rewind, CopyTo would send an empty
        // body.
        body.Position = 0;
        body.CopyTo(requestStream);
    }
}
