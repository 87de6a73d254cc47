/*
 * Result of one call: success flag, HTTP status code, response text and error message.
 */
namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallResponse;

internal class CallResponseModel : ICallResponseModel
{
    public bool Successful { get; set; }
    public int StatusCode { get; set; }
    public string? Output { get; set; }
    public string? Error { get; set; }
}
