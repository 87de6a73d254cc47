using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;

namespace CYLATRO.Database.Maintenance
{
    /// <summary>
    /// Figures about the tables of the Wawi database, read from SQL Server.
    /// </summary>
    public class DatabaseInformation
    {
        private readonly IDbConnection _connection;

        /// <param name="connection">The connection to the database; its queries go through the data layer's
        /// <see cref="DbConnectionManager.ConnectionFactory"/> on that database, opened for each query.</param>
        public DatabaseInformation(IDbConnection connection)
        {
            _connection = DbConnectionManager.ConnectionFactory(connection.ConnectionString);
        }

        /// <summary>
        /// Rows and reserved space of the table (schema-qualified or not), as sp_spaceused reports them; null when the
        /// database has no such table.
        /// </summary>
        public TableSize GetTableSize(string tableName)
        {
            var row = (IDictionary<string, object>)_connection.Query(
                    "IF OBJECT_ID(@cTabelle, N'U') IS NOT NULL EXEC sp_spaceused @objname = @cTabelle",
                    new { cTabelle = tableName })
                .FirstOrDefault();
            return row == null
                ? null
                : new TableSize { Rows = row["rows"]?.ToString(), ReservedSize = row["reserved"]?.ToString() };
        }
    }
}
