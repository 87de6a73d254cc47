/*
 * Bundles the fields of one HTTP call: target URL, call type, authorization header and token, name
 * fields, response mode and gzip upload value. It also holds a status code and an error list.
 */
using melveFen.Classes.plattformen.calls;
using System.Collections.Generic;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;

public interface ICallRequestModel
{
    bool Debug { get; set; }
    string InternalName { get; set; }
    int StatusCode { get; set; }
    string Authorization { get; set; }
    string AuthToken { get; set; }
    IList<string> Errors { get; set; }
    string URL { get; set; }
    string CallName { get; set; }
    int ResponseMode { get; set; }
    CallType CallType { get; set; }
    string GzipFileUpload { get; set; }
}
