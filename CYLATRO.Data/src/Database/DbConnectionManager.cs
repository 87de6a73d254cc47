using System;
using System.Data.Common;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// The one place connections to the Wawi database (SQL Server) are made: <see cref="Current"/> holds the
    /// values set by <see cref="Setup"/> at login and hands out new connections.
    /// </summary>
    public class DbConnectionManager
    {
        private DbConnectionParameters _parameters;

        /// <summary>
        /// Makes the connections of <see cref="GetDatabaseConnection"/> from a connection string: SQL Server's, unless someone
        /// sets another (a test sets a faked one and puts this back).
        /// </summary>
        public static Func<string, DbConnection> ConnectionFactory = connectionString => new SqlConnection(connectionString);

        /// <summary>The manager of the database the program is logged in to.</summary>
        public static DbConnectionManager Current { get; } = new DbConnectionManager();

        /// <summary>A manager for another database (client) on the server of <see cref="Current"/>.</summary>
        public static DbConnectionManager CreateConnectionManager(string database)
        {
            var builder = new SqlConnectionStringBuilder(Current.ConnectionString) { InitialCatalog = database };
            var manager = new DbConnectionManager();
            manager.Setup(DbConnectionParameters.CreateFromConnectionString(builder.ConnectionString));
            return manager;
        }

        /// <summary>The connection string set by <see cref="Setup"/>.</summary>
        public string ConnectionString => _parameters?.ConnectionString
            ?? throw new InvalidOperationException("DbConnectionManager: no database connection has been set up.");

        /// <summary>The database (Initial Catalog) of the connection string.</summary>
        public string InitialDatabase => _parameters?.InitialDatabase;

        public void Setup(DbConnectionParameters parameters)
        {
            _parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
        }

        /// <summary>A new, not yet opened connection.</summary>
        public SqlConnection GetDbConnection() => new SqlConnection(ConnectionString);

        /// <summary>A new connection that is closed when the result is disposed.</summary>
        public DatabaseConnection GetDatabaseConnection() => new DatabaseConnection(ConnectionFactory(ConnectionString), true);

        /// <summary>Opens and closes a connection; throws when the database can't be reached.</summary>
        public void TestConnection()
        {
            using (var connection = GetDbConnection())
            {
                connection.Open();
            }
        }
    }
}
