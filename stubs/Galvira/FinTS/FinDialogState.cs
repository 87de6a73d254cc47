// Stand-in for the banking SDK's FinTS dialog state (not served by NuGet).
namespace Galvira.FinTS
{
    public enum FinDialogState
    {
        NotInitialized,
        Initialized,
        Terminated
    }
}
