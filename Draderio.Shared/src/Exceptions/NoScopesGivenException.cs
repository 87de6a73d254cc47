/*
 * Error for an API-token request with no scopes, raised by ExceptionFactory on a 400 from a POST
 * to the tokens path. A null message falls back to the fixed text, and ToString adds nothing.
 */
using System.Net;
using System.Text;
using Draderio.Core.Exceptions;

namespace Draderio.Shared.Exceptions
{
    [System.Serializable]
    public class NoScopesGivenException : SdkException
    {
        public NoScopesGivenException(string requestId, System.Net.HttpStatusCode statusCode, string message = null)
            : base(ErrorCodes.Access.NoScopesGiven, requestId, statusCode, message ?? "No scopes were given for the API-Token")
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
