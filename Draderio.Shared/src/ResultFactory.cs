/*
 * Wraps generated API responses into SDK Result objects. Each result carries the request ID and
 * object version read from the response headers, and the body is converted by a mapper the caller
 * supplies.
 */
using System;
using Draderio.Core;
using Draderio.Shared.Core.OpenApi;

namespace Draderio.Shared
{
    internal static class ResultFactory
    {
        public static Result<TOutput> Create<TInput, TOutput>(SwaggerResponse<TInput> apiResponse, Func<TInput, TOutput> outputFactory)
            where TInput : class
            where TOutput : class
        {
            // A missing body throws InvalidOperationException before the mapper runs, so mappers
            // never receive null.
            if (apiResponse.Result is null)
            {
                throw new InvalidOperationException("apiResponse.Data must not be null");
            }

            return new Result<TOutput>(outputFactory(apiResponse.Result), apiResponse.GetRequestId(), apiResponse.GetObjectVersion());
        }

        public static Result Create(SwaggerResponse response)
        {
            return new Result(response.Headers.GetRequestId(), response.Headers.GetObjectVersion());
        }

        public static Guid GetRequestId<T>(this SwaggerResponse<T> apiResponse)
        {
            return apiResponse.Headers.GetRequestId();
        }

        public static DateTimeOffset? GetObjectVersion<T>(this SwaggerResponse<T> apiResponse)
        {
            // Null headers give a null version here, while GetRequestId reads Headers without a
            // null check.
            return apiResponse.Headers?.GetObjectVersion();
        }
    }
}
