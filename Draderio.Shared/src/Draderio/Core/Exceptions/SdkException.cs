using System;
using System.Net;

namespace Draderio.Core.Exceptions
{
    /// <summary>
    /// An error response of the API: its error code, request id and HTTP status.
    /// </summary>
    [Serializable]
    public class SdkException : Exception
    {
        public SdkException(string code, string requestId, HttpStatusCode statusCode, string message) : base(message)
        {
            Code = code;
            RequestId = requestId;
            StatusCode = statusCode;
        }

        public string Code { get; }

        public string RequestId { get; }

        public HttpStatusCode StatusCode { get; }
    }
}
