using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// The values that <see cref="DbConnectionManager"/> opens connections with.
    /// </summary>
    public class DbConnectionParameters
    {
        public DbConnectionParameters(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }

        /// <summary>The database (Initial Catalog) the connection string names.</summary>
        public string InitialDatabase => new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;

        public static DbConnectionParameters CreateFromConnectionString(string connectionString) =>
            new DbConnectionParameters(connectionString);
    }
}
