using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;

/// <summary>
/// Sends one call as a multipart form to its URL: the call's form fields, its upload files (the
/// payload gzipped as "data.gz" where the call carries one) and its authorization; the answer is
/// read by the response handler.
/// </summary>
internal class CallRequestHandler
{
    private readonly ICallDebugEntryManager _callDebugEntryManager;
    private readonly ICallUploadDataManager _callUploadDataManager;
    private readonly ICallPostVariableManager _callPostVariableManager;

    public CallRequestHandler(ICallDebugEntryManager callDebugEntryManager,
        ICallUploadDataManager callUploadDataManager, ICallPostVariableManager callPostVariableManager)
    {
        _callDebugEntryManager = callDebugEntryManager;
        _callUploadDataManager = callUploadDataManager;
        _callPostVariableManager = callPostVariableManager;
    }

    /// <summary>
    /// Asks the service to answer in UTF-8 (header X-Return-Charset).
    /// </summary>
    public bool UseXReturnCharset { get; set; }

    public HttpWebResponse HandleRequest(ICallRequestModel requestModel)
    {
        return Send(CreateRequest(requestModel));
    }

    /// <summary>
    /// As <see cref="HandleRequest"/>; a cancellation aborts the request under way.
    /// </summary>
    public HttpWebResponse HandleInitRequest(ICallRequestModel requestModel, CancellationToken cancellationToken)
    {
        var request = CreateRequest(requestModel);
        using (cancellationToken.Register(request.Abort))
        {
            return Send(request);
        }
    }

    private HttpWebRequest CreateRequest(ICallRequestModel requestModel)
    {
        if (!string.IsNullOrEmpty(requestModel.GzipFileUpload))
        {
            _callUploadDataManager.GzipNutzdaten(requestModel.GzipFileUpload);
        }

        var boundary = $"----------------------------{DateTime.Now.Ticks:x}";
        var request = (HttpWebRequest)WebRequest.Create(requestModel.URL);
        request.Method = Methode(requestModel.CallType);
        request.ContentType = "multipart/form-data; boundary=" + boundary;
        request.KeepAlive = false;
        if (!string.IsNullOrEmpty(requestModel.Authorization))
        {
            request.Headers[HttpRequestHeader.Authorization] = requestModel.Authorization;
        }

        if (UseXReturnCharset)
        {
            request.Headers["X-Return-Charset"] = "UTF-8";
        }

        if (_callDebugEntryManager.IsDebuggingActive)
        {
            _callDebugEntryManager.DebugInitWebRequest(request, request.Method, requestModel.URL,
                _callUploadDataManager.GetAllUploadFiles(), requestModel.GzipFileUpload,
                _callPostVariableManager.CallPostVariables());
        }

        using var body = new MemoryStream();
        _callPostVariableManager.AppendPostValuesToStream(boundary, body);
        foreach (var file in _callUploadDataManager.GetAllUploadFiles())
        {
            var header = Encoding.UTF8.GetBytes("\r\n--" + boundary +
                "\r\nContent-Disposition: form-data; name=\"" + file.Key + "\"; filename=\"" + file.Key +
                "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(header, 0, header.Length);
            body.Write(file.Value, 0, file.Value.Length);
        }

        var end = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
        body.Write(end, 0, end.Length);

        request.ContentLength = body.Length;
        using (var requestStream = request.GetRequestStream())
        {
            body.WriteTo(requestStream);
        }

        return request;
    }

    /// <summary>
    /// A reply with an error code is handed on like any other; only a failed connection throws.
    /// </summary>
    private static HttpWebResponse Send(HttpWebRequest request)
    {
        try
        {
            return (HttpWebResponse)request.GetResponse();
        }
        catch (WebException ex) when (ex.Response is HttpWebResponse response)
        {
            return response;
        }
    }

    private static string Methode(CallType callType)
    {
        var field = typeof(CallType).GetField(callType.ToString());
        var description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
        return description?.Description ?? "POST";
    }
}
