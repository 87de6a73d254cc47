// Stand-in for LumenWorks' CSV reader (not served by NuGet): what a malformed record does.
namespace LumenWorks.Framework.IO.Csv
{
    public enum ParseErrorAction
    {
        RaiseEvent = 0,
        AdvanceToNextLine = 1,
        ThrowException = 2
    }
}
