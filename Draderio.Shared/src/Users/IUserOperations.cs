/*
 * Asynchronously fetches the current user, wrapped in a Result.
 */
namespace Draderio.Shared.Users
{
    using System.Threading.Tasks;
    using Draderio.Core;

    public interface IUserOperations
    {
        Task<Result<User>> GetCurrent();
    }
}
