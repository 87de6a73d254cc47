using System.Collections.Generic;
using melveFen.Classes.plattformen.calls.CallHelperServices;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;
using melveFen.Classes.plattformen.calls.DebugSession;

namespace melveFen.Classes.plattformen.calls;

/// <summary>
/// One call of the marketplace sync, queued in the overall progress (<see cref="IGesamtprogress"/>):
/// <see cref="Execute"/> sends it, <see cref="WorkOnResult"/> works on its answer and says whether
/// the call is done. A call is sent to its <see cref="URL"/> with its form fields
/// (<see cref="SetPostVar(string, string)"/>) and its answer is kept in <see cref="Output"/>.
/// </summary>
public abstract class Call : ICallRequestModel
{
    private readonly CallDebugEntryManager _callDebugEntryManager;
    private readonly ICallPostVariableManager _callPostVariableManager;
    private readonly ICallUploadDataManager _callUploadDataManager;
    private IExecuteCallManager _executeCallManager;
    private readonly CallAuthorization _callAuthorization = new CallAuthorization();

    protected Call(ICallDebugSession debugSession, IPlattformAbgleichOptionen plattformAbgleichOptionen)
    {
        PlattformAbgleichOptionen = plattformAbgleichOptionen;
        _callDebugEntryManager = new CallDebugEntryManager(debugSession);
        _callPostVariableManager = new CallPostVariableManager();
        _callUploadDataManager = new CallUploadDataManager(_callDebugEntryManager);
        Debug = _callDebugEntryManager.IsDebuggingActive;
        Errors = new List<string>();
        CallType = CallType.Post;
    }

    /// <summary>
    /// The steps chosen for this run.
    /// </summary>
    protected IPlattformAbgleichOptionen PlattformAbgleichOptionen { get; }

    public bool Debug { get; set; }

    public string InternalName { get; set; }

    public int StatusCode { get; set; }

    public string Authorization { get; set; }

    public string AuthToken { get; set; }

    public IList<string> Errors { get; set; }

    public string URL { get; set; }

    /// <summary>
    /// The name of the call, as the log shows it.
    /// </summary>
    public string Callname { get; set; }

    string ICallRequestModel.CallName
    {
        get => Callname;
        set => Callname = value;
    }

    /// <summary>
    /// How the answer is read: 1 XML, 2 gzip, 3 JSON.
    /// </summary>
    public int ResponseMode { get; set; }

    public CallType CallType { get; set; }

    /// <summary>
    /// The payload, sent gzipped as "data.gz"; empty sends none.
    /// </summary>
    public string GzipFileUpload { get; set; }

    /// <summary>
    /// The answer of the last <see cref="ExecuteCall"/>.
    /// </summary>
    public string Output { get; protected set; }

    /// <summary>
    /// Why the last <see cref="ExecuteCall"/> failed; empty when it did not.
    /// </summary>
    public string Error { get; protected set; }

    /// <summary>
    /// Sends the call; false when it could not be carried out.
    /// </summary>
    public abstract bool Execute();

    /// <summary>
    /// Works on the answer of the call; false while there is more of it to work on.
    /// </summary>
    public abstract bool WorkOnResult();

    protected void SetPostVar(string cKey, string cValue)
    {
        _callPostVariableManager.SetPostVar(cKey, cValue);
    }

    protected void SetPostVar(string cKey, int nValue)
    {
        _callPostVariableManager.SetPostVar(cKey, nValue);
    }

    /// <summary>
    /// Signs the call in with Basic credentials.
    /// </summary>
    protected void SetAuthorization(string user, string password)
    {
        _callAuthorization.Authorize(user, password);
        Authorization = _callAuthorization.Authorization;
    }

    /// <summary>
    /// Sends the call to <see cref="URL"/> and keeps the answer in <see cref="Output"/>; false when
    /// no answer came or it could not be read.
    /// </summary>
    protected bool ExecuteCall()
    {
        // Made when the call is first sent, as it reads its time limits from the settings.
        _executeCallManager ??= new ExecuteCallManager(_callDebugEntryManager, _callPostVariableManager, _callUploadDataManager);
        var response = _executeCallManager.ExecuteGetCall(this);
        StatusCode = response.StatusCode;
        Output = response.Output;
        Error = response.Error ?? string.Empty;
        return response.Successful;
    }
}
