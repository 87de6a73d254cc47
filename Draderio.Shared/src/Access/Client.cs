/*
 * Exposes lock and API-token operations by forwarding each call to the shared OpenAPI client and
 * turning its response into a Result through ResultFactory.Create. Calls that return data pass a
 * MapToSdk conversion, so callers get SDK models instead of OpenAPI ones. Delete calls pass no
 * conversion and yield a plain Result. Argument checks run before any request, so bad input throws
 * rather than coming back as a failed Result.
 */
using Draderio.Core;
using Draderio.Shared.Access.Mapper;
using Draderio.Shared.Core.OpenApi;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Draderio.Shared.Access
{
    internal class Client : IAccessOperations
    {
        /// <summary>
        /// Set once in the constructor and used by every operation; the null check there means no
        /// method has to guard it.
        /// </summary>
        private readonly IOpenApiSharedClient _openApiClient;

        public Client(IOpenApiSharedClient sharedClient)
        {
            _openApiClient = sharedClient ?? throw new ArgumentNullException(nameof(sharedClient));
        }

        public async Task<Result<List<UserLock>>> GetLocks()
        {
            var openApiResult = await _openApiClient.AccessGetLocksAsync();
            var result = ResultFactory.Create(openApiResult, x => x.MapToSdk());
            return result;
        }

        public async Task<Result<UserLock>> CreateWriteLock()
        {
            var openApiResult = await _openApiClient.AccessPostApplicationWriteLockAsync();
            var result = ResultFactory.Create(openApiResult, x => x.MapToSdk());
            return result;
        }

        public async Task<Result> DeleteWriteLock()
        {
            var openApiResult = await _openApiClient.AccessDeleteApplicationWriteLockAsync();
            var result = ResultFactory.Create(openApiResult);
            return result;
        }
        /// <summary>
        /// A null parameter object throws ArgumentException before any request is made. Its fields
        /// are not checked here, and only those marked changed reach the request body through
        /// MapToOpenApi.
        /// </summary>
        public async Task<Result<ApiToken>> CreateApiToken(CreateApiTokenParams createApiTokenParams)
        {
            if (createApiTokenParams == null)
            {
                throw new ArgumentException($"{nameof(createApiTokenParams)} must not be empty");
            }

            var openApiResult = await _openApiClient.AccessCreateApiTokenAsync(createApiTokenParams.MapToOpenApi());
            var result = ResultFactory.Create(openApiResult, x => x.MapToSdk());
            return result;
        }
        public async Task<Result<List<ApiToken>>> GetApiTokens()
        {
            var openApiResult = await _openApiClient.AccessGetApiTokensAsync();
            var result = ResultFactory.Create(openApiResult, x => x.MapToSdk());
            return result;
        }
        /// <summary>
        /// Null, empty or whitespace-only ids such as "  " throw instead of being sent.
        /// </summary>
        public async Task<Result<ApiToken>> GetApiToken(string tokenId)
        {
            if (string.IsNullOrWhiteSpace(tokenId))
            {
                throw new ArgumentException($"{nameof(tokenId)} must not be empty");
            }

            var openApiResult = await _openApiClient.AccessGetApiTokenAsync(tokenId);
            var result = ResultFactory.Create(openApiResult, x => x.MapToSdk());
            return result;
        }
        /// <summary>
        /// Uses the same id check as GetApiToken; no data comes back, so the result carries no
        /// mapping.
        /// </summary>
        public async Task<Result> DeleteApiToken(string tokenId)
        {
            if (string.IsNullOrWhiteSpace(tokenId))
            {
                throw new ArgumentException($"{nameof(tokenId)} must not be empty");
            }
            var openApiResult = await _openApiClient.AccessDeleteApiTokenAsync(tokenId);
            var result = ResultFactory.Create(openApiResult);
            return result;
        }
    }
}
