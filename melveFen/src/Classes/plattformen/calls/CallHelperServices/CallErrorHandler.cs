/*
 * Turns a failed call into a German error message on the response model and, when a debug session
 * exists, also records that message with the status code as the debug body.
 */
using System;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallRequest;
using melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallResponse;

namespace melveFen.Classes.plattformen.calls.CallHelperServices;

internal class CallErrorHandler
{
    private readonly ICallDebugEntryManager _callDebugEntryManager;

    public CallErrorHandler(ICallDebugEntryManager callDebugEntryManager)
    {
        _callDebugEntryManager = callDebugEntryManager;
    }

    public void HandleError(Exception ex, int statusCode, ICallRequestModel requestModel,
        ICallResponseModel responseModel)
    {
        // For example, InternalName "Orders" and message "timeout" give "Fehler beim Call §§
        // Orders absetzen: timeout".
        responseModel.Error = "Fehler beim Call §§ " + requestModel.InternalName + " absetzen: " + ex.Message;
        if (_callDebugEntryManager.IsDebuggingActive) _callDebugEntryManager.DebugError(statusCode, responseModel.Error);
    }
}
