using CYLATRO.Database;

namespace CYLATRO.Entities
{
    /// <summary>
    /// The stored procedures of the database on a connection: <c>connection.StoredProcedures()</c>.
    /// </summary>
    public static class ConnectionStoredProceduresExtensions
    {
        public static ConnectionStoredProcedures StoredProcedures(this IDatabaseConnection connection)
        {
            return new ConnectionStoredProcedures(connection);
        }
    }
}
