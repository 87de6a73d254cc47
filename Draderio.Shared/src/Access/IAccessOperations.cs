/*
 * Declares asynchronous access operations: list user locks, create or delete a write lock, and
 * create, list, fetch or delete API tokens, each wrapped in a Result.
 */
namespace Draderio.Shared.Access
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Draderio.Core;

    public interface IAccessOperations
    {
        Task<Result<List<UserLock>>> GetLocks();

        Task<Result<UserLock>> CreateWriteLock();

        Task<Result> DeleteWriteLock();

        Task<Result<ApiToken>> CreateApiToken(
            CreateApiTokenParams createApiTokenParams);

        Task<Result<List<ApiToken>>> GetApiTokens();

        Task<Result<ApiToken>> GetApiToken(
            string tokenId);

        Task<Result> DeleteApiToken(
            string tokenId);
    }
}
