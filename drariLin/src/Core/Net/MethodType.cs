/*
 * Lists the HTTP methods GET, POST and OPTIONS, numbered 0 to 2.
 */
namespace drariLin.Core.Net
{
    public enum MethodType
    {
        GET,
        POST,
        OPTIONS,
    }
}
