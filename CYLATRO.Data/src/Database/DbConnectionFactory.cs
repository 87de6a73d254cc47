using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// Creates a new, not yet opened connection to the Wawi database.
    /// </summary>
    public delegate SqlConnection DbConnectionFactory();
}
