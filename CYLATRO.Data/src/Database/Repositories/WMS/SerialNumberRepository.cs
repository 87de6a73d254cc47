/*
 * Loads the rows of dbo.tLagerArtikel for a set of articles in one SELECT ordered by
 * kLagerArtikel, with one Int32 parameter per distinct article key. A SqlConnection goes through
 * the connection factory extension and is left as it is. Any other connection is wrapped in a
 * DatabaseConnection that carries the autoClose flag, and that wrapper is disposed after the read.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database.Entities.WMS;

namespace CYLATRO.Database.Repositories.WMS
{
    /// <summary>
    /// Reads the serial numbers in stock (<see cref="SerialNumberEntity"/>) on the connection handed in; with
    /// <c>autoClose</c> a connection of another client is closed after each read.
    /// </summary>
    public sealed class SerialNumberRepository
    {
        private readonly IDbConnection _connection;
        private readonly bool _autoClose;

        public SerialNumberRepository(IDbConnection connection, bool autoClose)
        {
            _connection = connection;
            _autoClose = autoClose;
        }

        /// <summary>The serial numbers of the articles, in every warehouse.</summary>
        public IList<SerialNumberEntity> FindByArtikelId(IEnumerable<int> artikelIds)
        {
            // Repeated keys are dropped first, so {12, 12, 40} yields Artikel0 = 12 and Artikel1 =
            // 40.
            var parameters = artikelIds.Distinct().Select((artikelId, index) => DbValue.Create($"Artikel{index}", artikelId, DbType.Int32)).ToList();
            // With no keys there is no query and the result is an empty list, since an empty IN ()
            // would not parse.
            if (parameters.Count == 0)
            {
                return new List<SerialNumberEntity>();
            }

            // ISNULL turns rows with no pick list position or delivery note position into 0 rather
            // than NULL.
            var sql = "SELECT kLagerArtikel, kArtikel, cSeriennr, kWarenlager, ISNULL(kPicklistePos, 0) AS kPicklistePos, ISNULL(kLieferscheinPos, 0) AS kLieferscheinPos "
                      + "FROM dbo.tLagerArtikel WHERE kArtikel IN (" + string.Join(", ", parameters.Select(item => item.ParameterName)) + ") ORDER BY kLagerArtikel";
            var connection = _connection as Microsoft.Data.SqlClient.SqlConnection;
            var database = connection != null ? DbConnectionExtensionsType.DatabaseConnectionFactory(connection) : new DatabaseConnection(_connection, _autoClose);
            try
            {
                return database.Query<SerialNumberEntity>(sql, (object)parameters);
            }
            finally
            {
                if (connection == null)
                {
                    database.Dispose();
                }
            }
        }
    }
}
