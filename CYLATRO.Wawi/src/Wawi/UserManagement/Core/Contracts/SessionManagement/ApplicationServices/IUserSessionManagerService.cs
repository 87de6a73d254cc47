using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement.ApplicationServices
{
    /// <summary>
    /// The sessions that applications opened with the Wawi.
    /// </summary>
    public interface IUserSessionManagerService
    {
        /// <summary>The sessions of the application that carry the custom identifier.</summary>
        Task<IReadOnlyCollection<UserSession>> GetAllSessionsAsync(string applicationKey, string customIdentifier, CancellationToken cancellationToken = default);
    }
}
