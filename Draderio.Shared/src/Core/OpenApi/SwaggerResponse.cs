using System.Collections.Generic;

namespace Draderio.Shared.Core.OpenApi
{
    /// <summary>
    /// Status code and headers of an API response without a body.
    /// </summary>
    public class SwaggerResponse
    {
        public SwaggerResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers)
        {
            StatusCode = statusCode;
            Headers = headers;
        }

        public int StatusCode { get; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }
    }
}
