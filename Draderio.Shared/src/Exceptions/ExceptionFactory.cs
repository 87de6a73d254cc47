/*
 * Turns an HTTP response into a typed SDK exception, or into null when no special type applies. A
 * success status returns at once. Otherwise the error body is read and checked first for a
 * validation error and then against endpoint-specific rules. Each rule has to match path, status,
 * error code and HTTP method together, and the first rule that matches wins.
 */
using System.Net;
using System.Net.Http;
using Draderio.Core;
using Draderio.Core.Exceptions;

namespace Draderio.Shared.Exceptions
{
    internal class ExceptionFactory : ExceptionFactoryBase
    {
        protected override SdkException? Create(HttpResponseMessage response)
        {
            // Only 200, 201 and 204 count as success here; any other status, other 2xx codes
            // included, goes on to be read as an error body.
            if (response.StatusCode is HttpStatusCode.OK or HttpStatusCode.Created or HttpStatusCode.NoContent)
            {
                return null;
            }

            var content = response.AsErrorResponse();
            // This check runs before the path rules, so a 400 ValidationError on the tokens path
            // becomes a ValidationException rather than one of the token exceptions. Here the
            // request ID comes from the response, while the later rules take it from the body.
            if (response.StatusCode == HttpStatusCode.BadRequest && content.ErrorCode.Code == "ValidationError")
            {
                return new ValidationException(content.Message, content.ErrorCode, content.ErrorMessages, response.StatusCode, response.GetRequestId());
            }
            // Paths are compared as exact, case-sensitive strings against AbsolutePath, which
            // excludes any query string; a trailing slash makes the text differ, and then the rule
            // does not match.
            if (response.RequestMessage.RequestUri.AbsolutePath == "/api/v1/access/app/writeLock" && response.StatusCode == HttpStatusCode.Forbidden && content.ErrorCode.Code == "Access_AccessAlreadyLocked" && response.RequestMessage.Method == HttpMethod.Post)
            {
                return  new AccessAlreadyLockedException(content.RequestId, response.StatusCode, content.Message);
            }
            if (response.RequestMessage.RequestUri.AbsolutePath == "/api/v1/access/tokens" && response.StatusCode == HttpStatusCode.BadRequest && content.ErrorCode.Code == "Access_ApiTokenAlreadyExist" && response.RequestMessage.Method == HttpMethod.Post)
            {
                return  new ApiTokenAlreadyExistException(content.RequestId, response.StatusCode, content.Message);
            }
            // On this POST the unknown-token code arrives with status 400; on GET or DELETE it
            // arrives as a 404 and is handled by the rules below.
            if (response.RequestMessage.RequestUri.AbsolutePath == "/api/v1/access/tokens" && response.StatusCode == HttpStatusCode.BadRequest && content.ErrorCode.Code == "Access_ApiTokenDoesNotExist" && response.RequestMessage.Method == HttpMethod.Post)
            {
                return  new ApiTokenDoesNotExistException(content.RequestId, response.StatusCode, content.Message);
            }
            if (response.RequestMessage.RequestUri.AbsolutePath == "/api/v1/access/tokens" && response.StatusCode == HttpStatusCode.BadRequest && content.ErrorCode.Code == "Access_InvalidScopeGiven" && response.RequestMessage.Method == HttpMethod.Post)
            {
                return  new InvalidScopeGivenException(content.RequestId, response.StatusCode, content.Message);
            }
            if (response.RequestMessage.RequestUri.AbsolutePath == "/api/v1/access/tokens" && response.StatusCode == HttpStatusCode.BadRequest && content.ErrorCode.Code == "Access_NoScopesGiven" && response.RequestMessage.Method == HttpMethod.Post)
            {
                return  new NoScopesGivenException(content.RequestId, response.StatusCode, content.Message);
            }
            // The prefix ends in a slash, so it matches only single-token paths such as
            // /api/v1/access/tokens/abc and never the bare collection path, which the last rule
            // covers for GET.
            if (response.RequestMessage.RequestUri.AbsolutePath.StartsWith("/api/v1/access/tokens/") && response.StatusCode == HttpStatusCode.NotFound && content.ErrorCode.Code == "Access_ApiTokenDoesNotExist" && response.RequestMessage.Method == HttpMethod.Delete)
            {
                return  new ApiTokenDoesNotExistException(content.RequestId, response.StatusCode, content.Message);
            }
            if (response.RequestMessage.RequestUri.AbsolutePath.StartsWith("/api/v1/access/tokens/") && response.StatusCode == HttpStatusCode.NotFound && content.ErrorCode.Code == "Access_ApiTokenDoesNotExist" && response.RequestMessage.Method == HttpMethod.Get)
            {
                return  new ApiTokenDoesNotExistException(content.RequestId, response.StatusCode, content.Message);
            }
            if (response.RequestMessage.RequestUri.AbsolutePath == "/api/v1/access/tokens" && response.StatusCode == HttpStatusCode.NotFound && content.ErrorCode.Code == "Access_ApiTokenDoesNotExist" && response.RequestMessage.Method == HttpMethod.Get)
            {
                return  new ApiTokenDoesNotExistException(content.RequestId, response.StatusCode, content.Message);
            }

            // An error that no rule above matches yields null, just as a success does.
            return null;
        }
    }
}
