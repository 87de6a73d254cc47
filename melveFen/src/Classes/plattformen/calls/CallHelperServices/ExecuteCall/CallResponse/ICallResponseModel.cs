/*
 * Holds a call's result: a success flag, status code, output text and error text.
 */
namespace melveFen.Classes.plattformen.calls.CallHelperServices.ExecuteCall.CallResponse;

public interface ICallResponseModel
{
    bool Successful { get; set; }
    int StatusCode { get; set; }
    string Output { get; set; }
    string Error { get; set; }
}
