/*
 * Reads the request id and object version from a header dictionary, and the request id and error
 * body from a raw HttpResponseMessage, as ExceptionFactoryBase does with the last two. Missing or
 * unparsable values give Guid.Empty or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;

namespace Draderio.Core
{
    /// <summary>
    /// Reads the request id, the object version and the error body of an API response.
    /// </summary>
    public static class ResponseExtensions
    {
        public const string RequestIdHeader = "X-Request-Id";
        public const string ObjectVersionHeader = "X-Object-Version";

        public static Guid GetRequestId(this IReadOnlyDictionary<string, IEnumerable<string>> headers)
        {
            return Guid.TryParse(headers.GetHeader(RequestIdHeader), out var requestId) ? requestId : Guid.Empty;
        }

        public static DateTimeOffset? GetObjectVersion(this IReadOnlyDictionary<string, IEnumerable<string>> headers)
        {
            return DateTimeOffset.TryParse(headers.GetHeader(ObjectVersionHeader), CultureInfo.InvariantCulture, DateTimeStyles.None, out var version) ? version : (DateTimeOffset?)null;
        }

        public static Guid GetRequestId(this HttpResponseMessage response)
        {
            return response.Headers.TryGetValues(RequestIdHeader, out var values) && Guid.TryParse(values.FirstOrDefault(), out var requestId) ? requestId : Guid.Empty;
        }

        public static ErrorResponse AsErrorResponse(this HttpResponseMessage response)
        {
            var body = response.Content?.ReadAsStringAsync().GetAwaiter().GetResult();
            ErrorResponse error = null;
            try
            {
                error = string.IsNullOrWhiteSpace(body) ? null : JsonConvert.DeserializeObject<ErrorResponse>(body);
            }
            catch (JsonException)
            {
            }

            // Reading blocks until the body is in. A malformed or non-JSON body is caught and
            // returned as the Message of a new ErrorResponse. An empty body gives an ErrorResponse
            // with that body as Message and the default empty ErrorCode and message list.
            return error ?? new ErrorResponse { Message = body };
        }

        private static string GetHeader(this IReadOnlyDictionary<string, IEnumerable<string>> headers, string name)
        {
            // Matching ignores case. With no match, FirstOrDefault returns a default pair whose
            // Value is null, so the result is null, as it is for a null dictionary.
            return headers?.FirstOrDefault(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase)).Value?.FirstOrDefault();
        }
    }
}
