/*
 * Loads the stock rows of a set of shops in one SELECT whose IN list holds one Int32 parameter per
 * distinct shop key. A SqlConnection is wrapped through the connection factory extension and left
 * as it is. Any other connection is wrapped in a DatabaseConnection that carries the autoClose
 * flag, and that wrapper is disposed after the read.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database.Entities.Dbo;

namespace CYLATRO.Database.Repositories.Dbo
{
    /// <summary>
    /// Reads the stock the shops' channels last reported (dbo.tLagerbestandShop) on the connection handed in; with
    /// <c>autoClose</c> a connection of another client is closed after each read.
    /// </summary>
    public sealed class LagerbestandShopRepository
    {
        private readonly IDbConnection _connection;
        private readonly bool _autoClose;

        public LagerbestandShopRepository(IDbConnection connection, bool autoClose)
        {
            _connection = connection;
            _autoClose = autoClose;
        }

        /// <summary>The stock rows of the shops.</summary>
        public IList<LagerbestandShopEntity> FindByShopId(IEnumerable<int> shopIds)
        {
            // Distinct drops repeated keys before the parameters are named, so {3, 3, 7} gives
            // Shop0 = 3 and Shop1 = 7.
            var parameters = shopIds.Distinct().Select((shopId, index) => DbValue.Create($"Shop{index}", shopId, DbType.Int32)).ToList();
            // An empty key list returns an empty list without any query, since SQL Server rejects
            // an empty IN ().
            if (parameters.Count == 0)
            {
                return new List<LagerbestandShopEntity>();
            }

            var sql = "SELECT kLagerbestandShop, kShop, cArtNr, fAnzahl, dBestandsdatum FROM dbo.tLagerbestandShop WHERE kShop IN ("
                      + string.Join(", ", parameters.Select(item => item.ParameterName)) + ")";
            var connection = _connection as Microsoft.Data.SqlClient.SqlConnection;
            var database = connection != null ? DbConnectionExtensionsType.DatabaseConnectionFactory(connection) : new DatabaseConnection(_connection, _autoClose);
            try
            {
                return database.Query<LagerbestandShopEntity>(sql, (object)parameters);
            }
            finally
            {
                // Only the wrapper built here around a non-SqlConnection is disposed.
                if (connection == null)
                {
                    database.Dispose();
                }
            }
        }
    }
}
