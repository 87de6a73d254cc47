using System.Collections.Generic;

namespace Draderio.Shared.Core.OpenApi
{
    /// <summary>
    /// An API response with its deserialized body.
    /// </summary>
    public class SwaggerResponse<TResult> : SwaggerResponse
    {
        public SwaggerResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers, TResult result)
            : base(statusCode, headers)
        {
            Result = result;
        }

        public TResult Result { get; }
    }
}
