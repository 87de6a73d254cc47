using System;
using System.Data;
using CYLATRO.Database;
using prireTec;

namespace CYLATRO.Framework.Database.SqlUpdater
{
    /// <summary>
    /// Checks of a database before its update, on the database of the given connection.
    /// </summary>
    public class DatabaseMaintenance : IDisposable
    {
        private readonly IDbConnection _given;
        private readonly bool _autoClose;
        private readonly IDatabaseConnection _connection;

        /// <param name="autoClose">True: disposing this disposes <paramref name="connection"/> too.</param>
        public DatabaseMaintenance(IDbConnection connection, bool autoClose)
        {
            _given = connection;
            _autoClose = autoClose;
            _connection = DB.DatabaseConnectionFactory(connection.ConnectionString);
        }

        /// <summary>
        /// True when every column of the user tables has the collation of the database (or none).
        /// </summary>
        public bool CheckCollation()
        {
            return _connection.ExecuteScalar<int>(
                "SELECT COUNT(*) FROM sys.columns c JOIN sys.tables t ON t.object_id = c.object_id " +
                "WHERE t.is_ms_shipped = 0 AND c.collation_name IS NOT NULL AND c.collation_name <> CAST(DATABASEPROPERTYEX(DB_NAME(), 'Collation') AS sysname)") == 0;
        }

        public void Dispose()
        {
            _connection.Dispose();
            if (_autoClose)
            {
                _given.Dispose();
            }
        }
    }
}
