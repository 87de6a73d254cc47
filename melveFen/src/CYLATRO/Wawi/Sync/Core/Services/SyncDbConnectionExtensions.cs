using System.Data;
using CYLATRO.Database;

namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// The statement in the form the sync's callers name its time limit (timeout, in seconds). Beside the sync core, not in
/// CYLATRO.Database: there a fourth int parameter would make the SqlConnection form's positional calls ambiguous.
/// </summary>
public static class SyncDbConnectionExtensions
{
    public static int ExecuteNonQuery(this IDbConnection connection, string commandText, object parameters, int timeout)
    {
        return connection.ExecuteNonQuery(commandText, parameters, (int?)timeout);
    }
}
