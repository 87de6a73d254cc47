/*
 * An SdkException that also carries the API's individual error messages; the request id comes in
 * as a Guid and is stored as its string.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Draderio.Core.Exceptions
{
    /// <summary>
    /// The API refused the request's values; <see cref="ErrorMessages"/> says which.
    /// </summary>
    [Serializable]
    public class ValidationException : SdkException
    {
        public ValidationException(string message, ErrorCode errorCode, List<ErrorMessage> errorMessages, HttpStatusCode statusCode, Guid requestId)
            : base(errorCode?.Code, requestId.ToString(), statusCode, message)
        {
            // A null list becomes empty, so ErrorMessages is never null.
            ErrorMessages = errorMessages ?? new List<ErrorMessage>();
        }

        public List<ErrorMessage> ErrorMessages { get; }
    }
}
