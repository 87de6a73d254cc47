/*
 * Error for an API-token request that names an invalid scope, raised by ExceptionFactory on a 400
 * from a POST to the tokens path. A null message falls back to the fixed text.
 */
using System.Net;
using System.Text;
using Draderio.Core.Exceptions;

namespace Draderio.Shared.Exceptions
{
    [System.Serializable]
    public class InvalidScopeGivenException : SdkException
    {
        public InvalidScopeGivenException(string requestId, System.Net.HttpStatusCode statusCode, string message = null)
            : base(ErrorCodes.Access.InvalidScopeGiven, requestId, statusCode, message ?? "A given scope is invalid")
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
