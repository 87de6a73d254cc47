/*
 * Reads an HttpWebResponse into the response model according to the request's ResponseMode: 1 is
 * plain text read as XML, 2 is gzip-compressed, and 3 is JSON. Successful is reset to false first,
 * and only the mode handlers set it true after reading a body. Any exception is passed to
 * CallErrorHandler with the response's status code. When a debug session exists, each handler also
 * records a mode line and the response.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallResponse;

internal class CallResponseHandler
{
    private readonly ICallDebugEntryManager _callDebugEntryManager;
    private readonly CallErrorHandler _callErrorHandler;

    public CallResponseHandler(ICallDebugEntryManager callDebugEntryManager, CallErrorHandler callErrorHandler)
    {
        _callDebugEntryManager = callDebugEntryManager;
        _callErrorHandler = callErrorHandler;
        // Encoding.Default is used for JSON and gzip decoding; the XML path ignores this property.
        Encoding = Encoding.Default;
    }

    public Encoding Encoding { get; set; }

    public void HandleResponseByMode(ICallRequestModel requestModel, ICallResponseModel responseModel,
        HttpWebResponse response)
    {
        // A ResponseMode other than 1, 2 or 3 leaves the model unsuccessful, with no output and no
        // error.
        responseModel.Successful = false;
        try
        {
            switch (requestModel.ResponseMode)
            {
                case 2:
                    HandleBinaryGzipResponse(response, responseModel);
                    break;
                case 3:
                    HandlePlainJsonResponse(responseModel, response);
                    break;
                case 1:
                    HandlePlainXmlResponse(response, responseModel);
                    break;
            }
        }
        catch (Exception ex)
        {
            _callErrorHandler.HandleError(ex, (int)response.StatusCode, requestModel, responseModel);
        }
    }

    private void HandlePlainXmlResponse(HttpWebResponse response, ICallResponseModel responseModel)
    {
        var responseStream = response.GetResponseStream();
        // A missing stream leaves Successful false and Output unset, yet the debug step below
        // still runs.
        if (responseStream != null)
        {
            var strmReader = new StreamReader(responseStream);
            responseModel.Output = strmReader.ReadToEnd();
            responseModel.Successful = true;
        }

        if (_callDebugEntryManager.IsDebuggingActive)
        {
            _callDebugEntryManager.AddInformation(@"xml plain mode");
            _callDebugEntryManager.DebugPlainXml(response, responseModel.Output);
        }
    }

    private void HandlePlainJsonResponse(ICallResponseModel responseModel, HttpWebResponse response)
    {
        using (var responseStream = response.GetResponseStream())
        {
            if (responseStream == null)
            {
                // Unlike the XML path, a missing stream is an error here; the exception becomes
                // the model's error text in HandleResponseByMode.
                throw new InvalidOperationException();
            }
            using (var strmReader = new StreamReader(responseStream, Encoding))
            {
                responseModel.Output = strmReader.ReadToEnd();
            }
        }

        responseModel.Successful = true;

        if (_callDebugEntryManager.IsDebuggingActive)
        {
            _callDebugEntryManager.AddInformation("json plain mode");
            _callDebugEntryManager.DebugPlainJson(response, responseModel.Output);
        }
    }

    private void HandleBinaryGzipResponse(HttpWebResponse response, ICallResponseModel responseModel)
    {
        responseModel.Output = GetGzipOutputFromResponse(response);
        responseModel.Successful = true;
        if (_callDebugEntryManager.IsDebuggingActive)
        {
            _callDebugEntryManager.AddInformation(@"gzip mode");
            _callDebugEntryManager.DebugBinaryGzip(response, responseModel.Output);
        }
    }

    private string GetGzipOutputFromResponse(HttpWebResponse response)
    {
        var responseStream = response.GetResponseStream();
        var strOutput = string.Empty;
        if (responseStream != null)
        {
            using (var mems = new MemoryStream())
            {
                responseStream.CopyTo(mems);
                // GetBuffer returns the whole internal array, so its length can exceed the bytes
                // copied. The body is decompressed when that array is under 10 bytes or starts
                // with the gzip magic bytes 0x1f 0x8b; the short-circuit keeps the byte checks
                // from running on short arrays. Anything else yields an empty string while the
                // caller still marks success.
                var bytes = mems.GetBuffer();
                if (bytes.Length < 10 || (bytes[0] == 0x1f && bytes[1] == 0x8b))
                {
                    // CopyTo left the position at the end, so the stream is rewound before
                    // decompressing.
                    mems.Position = 0;
                    using (var decompressionStream = new GZipStream(mems, CompressionMode.Decompress))
                    {
                        strOutput = new StreamReader(decompressionStream, Encoding).ReadToEnd();
                    }
                }
            }
        }

        return strOutput;
    }
}
