using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using melveFen.Classes.Auftragsimport;
using Microsoft.Data.SqlClient;
using prireTec;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// The SCX sync services' reads of whole tables and their writes of rows on the sync's connection (in no file, written
    /// from their callers). Declared beside its callers so that these, not the order import's forms for records alone, are
    /// the ones they call: a table is read as the first commit's providers of the sync read one
    /// (<see cref="DbConnectionExtensionsType.FindAll{T}(IDbConnection)"/>); records are saved by the record layer, other
    /// entities inserted or updated by their key.
    /// </summary>
    internal static class ScxConnectionExtensions
    {
        public static IList<T> FindAll<T>(this IDbConnection connection)
        {
            return DbConnectionExtensionsType.FindAll<T>(connection);
        }

        public static void CreateOrUpdate<T>(this IDbConnection connection, IEnumerable<T> entities)
        {
            if (typeof(cylatroObject).IsAssignableFrom(typeof(T)))
            {
                RecordConnectionExtensions.CreateOrUpdate(connection, entities.Cast<cylatroObject>());
                return;
            }

            if (connection is SqlConnection sqlConnection)
            {
                DbConnectionExtensionsType.DatabaseConnectionFactory(sqlConnection).CreateOrUpdate(entities);
                return;
            }

            using (var databaseConnection = new DatabaseConnection(connection, true))
            {
                databaseConnection.CreateOrUpdate(entities);
            }
        }
    }
}
