/*
 * Looks up an application's sessions by application key and custom identifier in dbo.tUserSession,
 * on a connection of its own that is opened and closed per call on a pool thread.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement;
using CYLATRO.Wawi.UserManagement.Core.Contracts.SessionManagement.ApplicationServices;

namespace CYLATRO.Wawi.UserManagement.Core.SessionManagement
{
    /// <summary>
    /// The sessions in the Wawi database (dbo.tUserSession).
    /// </summary>
    public class UserSessionManagerService : IUserSessionManagerService
    {
        public Task<IReadOnlyCollection<UserSession>> GetAllSessionsAsync(string applicationKey, string customIdentifier, CancellationToken cancellationToken = default)
        {
            // Task.Run moves the blocking query off the caller's thread. The token only prevents
            // the start if it is already cancelled; a query that is running is not interrupted.
            return Task.Run<IReadOnlyCollection<UserSession>>(() =>
            {
                using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
                {
                    // The column aliases must match the UserSession property names. ToList
                    // materializes the rows before the connection is disposed. A null key compared
                    // with "=" matches no row.
                    return connection.Query<UserSession>(
                        "SELECT cSessionId AS SessionId, cApplicationKey AS ApplicationKey, cCustomIdentifier AS CustomIdentifier " +
                        "FROM dbo.tUserSession WHERE cApplicationKey = @applicationKey AND cCustomIdentifier = @customIdentifier",
                        new { applicationKey, customIdentifier }).ToList();
                }
            }, cancellationToken);
        }
    }
}
