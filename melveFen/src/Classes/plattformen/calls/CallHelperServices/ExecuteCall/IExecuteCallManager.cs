/*
 * Executes a call described by an ICallRequestModel and returns an ICallResponseModel. It offers
 * separate GET and POST entry points and a general Execute that accepts a cancellation token.
 * Encoding and UseXReturnCharset are settable on the manager.
 */
using System.Text;
using System.Threading;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallResponse;

namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall;

public interface IExecuteCallManager
{
    Encoding Encoding { get; set; }
    bool UseXReturnCharset { get; set; }
    ICallResponseModel ExecuteGetCall(ICallRequestModel requestModel);
    ICallResponseModel ExecutePost(ICallRequestModel requestModel);
    ICallResponseModel Execute(ICallRequestModel requestModel, CancellationToken cancellationToken = default);
}
