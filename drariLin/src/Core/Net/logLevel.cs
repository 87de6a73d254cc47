/*
 * Four log levels, numbered 0 to 3 in the order written.
 */
namespace drariLin.Core.Net
{
    public enum logLevel
    {
        fine, info, error, debug
    }
}
