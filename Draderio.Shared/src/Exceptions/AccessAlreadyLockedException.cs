/*
 * Error for a user already locked to this client ID, raised by ExceptionFactory for a 403 on the
 * write-lock POST. The request ID and status go to SdkException, and a null message falls back to
 * the fixed text.
 */
using System.Net;
using System.Text;
using Draderio.Core.Exceptions;

namespace Draderio.Shared.Exceptions
{
    [System.Serializable]
    public class AccessAlreadyLockedException : SdkException
    {
        public AccessAlreadyLockedException(string requestId, System.Net.HttpStatusCode statusCode, string message = null)
            : base(ErrorCodes.Access.AccessAlreadyLocked, requestId, statusCode, message ?? "The user is already locked to this clientId")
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
