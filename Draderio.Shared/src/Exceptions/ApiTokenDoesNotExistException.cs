/*
 * Error for an unknown API token. ExceptionFactory raises it for a 400 on the token POST and for a
 * 404 on a GET or DELETE of a token path; a null message falls back to the fixed text.
 */
using System.Net;
using System.Text;
using Draderio.Core.Exceptions;

namespace Draderio.Shared.Exceptions
{
    [System.Serializable]
    public class ApiTokenDoesNotExistException : SdkException
    {
        public ApiTokenDoesNotExistException(string requestId, System.Net.HttpStatusCode statusCode, string message = null)
            : base(ErrorCodes.Access.ApiTokenDoesNotExist, requestId, statusCode, message ?? "The API-Token does not exist")
        {
        }
        
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append(base.ToString());
            return sb.ToString();
        }
    }
}
