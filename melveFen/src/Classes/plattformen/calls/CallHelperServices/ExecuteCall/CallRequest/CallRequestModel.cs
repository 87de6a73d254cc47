using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;

/// <summary>
/// The settings of one call as <see cref="Call"/> hands them to the <see cref="IExecuteCallManager"/>.
/// </summary>
public class CallRequestModel : ICallRequestModel
{
    public bool Debug { get; set; }
    public string InternalName { get; set; }
    public int StatusCode { get; set; }
    public string Authorization { get; set; }
    public string AuthToken { get; set; }
    public IList<string> Errors { get; set; }
    public string URL { get; set; }
    public string CallName { get; set; }
    public int ResponseMode { get; set; }
    public CallType CallType { get; set; }
    public string GzipFileUpload { get; set; }
}
