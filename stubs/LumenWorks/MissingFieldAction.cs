// Stand-in for LumenWorks' CSV reader (not served by NuGet): what a record with fewer fields than the first gives.
namespace LumenWorks.Framework.IO.Csv
{
    public enum MissingFieldAction
    {
        ParseError = 0,
        ReplaceByEmpty = 1,
        ReplaceByNull = 2
    }
}
