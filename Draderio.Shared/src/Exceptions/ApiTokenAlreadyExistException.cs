/*
 * Error for creating an API token whose token ID already exists, raised by ExceptionFactory on a
 * 400 from a POST to the tokens path. A null message falls back to the fixed text, and ToString
 * returns only the base text.
 */
using System.Net;
using System.Text;
using Draderio.Core.Exceptions;

namespace Draderio.Shared.Exceptions
{
    [System.Serializable]
    public class ApiTokenAlreadyExistException : SdkException
    {
        public ApiTokenAlreadyExistException(string requestId, System.Net.HttpStatusCode statusCode, string message = null)
            : base(ErrorCodes.Access.ApiTokenAlreadyExist, requestId, statusCode, message ?? "An API-Token with this tokenId already exists")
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
