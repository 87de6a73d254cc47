/*
 * Runs a configured call and returns a CallResponseModel, wiring one shared debug entry manager
 * into the error, response and request handlers it creates. ExecuteGetCall and Execute send the
 * request through CallRequestHandler, decode it through CallResponseHandler and close the debug
 * entry in finally. ExecuteGetCall turns every exception into the model's error, while Execute
 * lets request exceptions reach the caller. ExecutePost instead posts UploadData items as
 * multipart form-data with HttpClient, blocks through AsyncHelpers.RunSync and counts only status
 * 200 or 201 as success. Both timeouts are read from GlobalOptions once, at construction.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallResponse;
using prireTec;
using prireTec.classes;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;

internal class ExecuteCallManager : IExecuteCallManager
{
    private readonly ICallDebugEntryManager _callDebugEntryManager;
    private readonly CallErrorHandler _callErrorHandler;
    private readonly CallRequestHandler _callRequestHandler;
    private readonly CallResponseHandler _callResponseHandler;
    private readonly ICallUploadDataManager _callUploadDataManager;
    /// <summary>
    /// Both timeouts are in seconds: the first sets HttpClient.Timeout, the second bounds each
    /// blocking RunSync wait in ExecutePost.
    /// </summary>
    private readonly int _clientTimeout;
    private readonly int _taskTimeout;

    public ExecuteCallManager(ICallDebugEntryManager callDebugEntryManager,
        ICallPostVariableManager callPostVariableManager, ICallUploadDataManager callUploadDataManager)
    {
        _callDebugEntryManager = callDebugEntryManager;
        _callUploadDataManager = callUploadDataManager;
        _callErrorHandler = new CallErrorHandler(_callDebugEntryManager);
        _callResponseHandler = new CallResponseHandler(_callDebugEntryManager, _callErrorHandler);
        _callRequestHandler =
            new CallRequestHandler(_callDebugEntryManager, _callUploadDataManager, callPostVariableManager);
        _clientTimeout = GlobalOptions.AmazonAbgleichTimeoutClient;
        _taskTimeout = GlobalOptions.AmazonAbgleichTimeoutTask;
    }

    /// <summary>
    /// Forwards to the response handler, where it decodes JSON and gzip bodies.
    /// </summary>
    public Encoding Encoding
    {
        get => _callResponseHandler.Encoding;
        set => _callResponseHandler.Encoding = value;
    }

    public bool UseXReturnCharset
    {
        get => _callRequestHandler.UseXReturnCharset;
        set => _callRequestHandler.UseXReturnCharset = value;
    }


    private ICallResponseModel BuildResponse()
    {
        return new CallResponseModel
            { Successful = false };
    }

    public ICallResponseModel ExecuteGetCall(ICallRequestModel requestModel)
    {
        // Starts as the request model's status so that an error before any response still reports
        // a code.
        var statusCode = requestModel.StatusCode;
        var responseModel = BuildResponse();
        responseModel.Successful = false;
        try
        {
            _callDebugEntryManager.AddInformation(@"#################### Call execution beginnt " +
                                                  requestModel.InternalName);
            // DebugCallStart needs a debug session, so it is guarded; AddInformation above is not.
            if (_callDebugEntryManager.IsDebuggingActive) _callDebugEntryManager.DebugCallStart(requestModel.CallName);

            using var response = _callRequestHandler.HandleRequest(requestModel);
            // A null response returns an unsuccessful model without an error message; DebugCallEnd
            // still runs in finally.
            if (response == null) return responseModel;

            statusCode = (int)response.StatusCode;
            _callResponseHandler.HandleResponseByMode(requestModel, responseModel, response);
            return responseModel;
        }
        catch (Exception ex)
        {
            _callErrorHandler.HandleError(ex, statusCode, requestModel, responseModel);
            return responseModel;
        }
        finally
        {
            // Runs on every exit path, with or without a debug session.
            _callDebugEntryManager.DebugCallEnd();
        }
    }

    public ICallResponseModel ExecutePost(ICallRequestModel requestModel)
    {
        var responseModel = BuildResponse();
        try
        {
            using var httpClient = new HttpClient();

            httpClient.Timeout = TimeSpan.FromSeconds(_clientTimeout);
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", requestModel.AuthToken);
            httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue
            {
                NoCache = true
            };
            httpClient.DefaultRequestHeaders.UserAgent.ParseAdd(
                $"Wawi/{WawiVersion.Version} ({Environment.OSVersion.VersionString})");

            // The boundary is a run of dashes plus the current tick count in lowercase hex; for
            // example, ticks 255 give the suffix "ff".
            var strBoundary = $"----------------------------{DateTime.Now.Ticks:x}";

            using var multipartContent = new MultipartFormDataContent(strBoundary);
            foreach (var uploadData in _callUploadDataManager.GetAllUploadData())
            {
                HttpContent content;
                // Upload types other than these three add no part to the request.
                switch (uploadData.UploadType)
                {
                    case UploadDataType.MetadataJson:
                        content = new StringContent(Encoding.UTF8.GetString(uploadData.Data));
                        multipartContent.Add(content, $"\"{uploadData.Name}\"");
                        break;
                    case UploadDataType.Zip:
                        content = new StreamContent(new MemoryStream(uploadData.Data));
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/zip");
                        // Zip parts get the quoted name as both field name and file name, with
                        // content type application/zip.
                        multipartContent.Add(content, $"\"{uploadData.Name}\"", $"\"{uploadData.Name}\"");
                        break;
                    case UploadDataType.SequenceNumber:
                        content = new StringContent(uploadData.Number.ToString());
                        multipartContent.Add(content, $"\"{uploadData.Name}\"");
                        break;
                }
            }

            // RunSync throws TimeoutException when the task exceeds _taskTimeout, which is caught
            // below; HttpClient's own timeout surfaces as TaskCanceledException and falls through
            // to the general catch.
            using var responseMessage = AsyncHelpers.RunSync(async () =>
                    await httpClient.PostAsync(requestModel.URL, multipartContent).ConfigureAwait(false),
                TimeSpan.FromSeconds(_taskTimeout));

            // PostAsync does not throw for error statuses, so the status is stored and the body
            // read for any code.
            responseModel.StatusCode = (int)responseMessage.StatusCode;
            responseModel.Output = AsyncHelpers.RunSync(
                async () => await responseMessage.Content.ReadAsStringAsync().ConfigureAwait(false), TimeSpan.FromSeconds(_taskTimeout));
        }
        catch (TimeoutException timeoutException)
        {
            var executionException = new Exception("Upload fehlgeschlagen, keine Antwort vom Server. Bitte prüfen Sie Ihre Firewall und Antivirus-Einstellungen (Timeout).", timeoutException);
            // StatusCode is still 0 here if the failure happened before a response arrived.
            _callErrorHandler.HandleError(executionException, responseModel.StatusCode, requestModel, responseModel);
            responseModel.Successful = false;
            return responseModel;
        }
        catch (Exception ex)
        {
            _callErrorHandler.HandleError(ex, responseModel.StatusCode, requestModel, responseModel);
            responseModel.Successful = false;
            return responseModel;
        }

        // Only 200 and 201 count; for example, 204 or 400 return unsuccessful even though Output
        // holds the body.
        if (responseModel.StatusCode is 201 or 200)
        {
            responseModel.Successful = true;
            return responseModel;
        }

        responseModel.Successful = false;
        return responseModel;
    }

    public ICallResponseModel Execute(ICallRequestModel requestModel, CancellationToken cancellationToken = default)
    {
        var responseModel = BuildResponse();
        _callDebugEntryManager.AddInformation(@"#################### Call execution beginnt " + requestModel.InternalName);

        // A cancelled token returns a fresh unsuccessful model before any debug entry is started
        // or ended.
        if (cancellationToken.IsCancellationRequested)
        {
            return new CallResponseModel()
            {
                Successful = false
            };
        }
        
        if (_callDebugEntryManager.IsDebuggingActive)
        {
            _callDebugEntryManager.DebugCallStart(requestModel.CallName);
        }
        
        // Unlike ExecuteGetCall there is no catch here, so request exceptions reach the caller.
        try
        {
            // Exceptions from the response step are already caught inside HandleResponseByMode, so
            // only request errors propagate.
            using var response = _callRequestHandler.HandleInitRequest(requestModel, cancellationToken);
            if (response == null)
            {
                responseModel.Successful = false;
                return responseModel;
            }

            _callResponseHandler.HandleResponseByMode(requestModel, responseModel, response);
        }
        finally
        {
            _callDebugEntryManager.DebugCallEnd();
        }

        return responseModel;
    }
}
