// Stand-in for the banking SDK's FinTS dialog outcome (not served by NuGet): done, failed, or what the bank asks for next.
namespace Galvira.FinTS
{
    public enum FinDialogResultCode
    {
        Success,
        Error,
        Cancelled,
        Tan,
        TanProc,
        TanMedia,
        DecoupledInfo,
        InvalidPin,
        WaitSeconds,
        IbanName
    }
}
