using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using melveFen.Classes.Auftragsimport;
using Microsoft.Data.SqlClient;
using prireTec;

namespace melveFen.Classes.Sync
{
    /// <summary>
    /// The sync services' writes of rows on the sync's connection (in no file, written from their callers: the SCX and the
    /// POS services). Declared in the namespace that holds theirs, so that these, not the order import's forms for records
    /// alone, are the ones they call: records are saved by the record layer, other entities inserted or updated by their key.
    /// </summary>
    internal static class SyncConnectionExtensions
    {
        public static void CreateOrUpdate<T>(this IDbConnection connection, IEnumerable<T> entities)
        {
            if (typeof(cylatroObject).IsAssignableFrom(typeof(T)))
            {
                RecordConnectionExtensions.CreateOrUpdate(connection, entities.Cast<cylatroObject>());
                return;
            }

            if (connection is IDatabaseConnection databaseConnection)
            {
                databaseConnection.CreateOrUpdate(entities);
                return;
            }

            if (connection is SqlConnection sqlConnection)
            {
                DbConnectionExtensionsType.DatabaseConnectionFactory(sqlConnection).CreateOrUpdate(entities);
                return;
            }

            using (var eigeneVerbindung = new DatabaseConnection(connection, true))
            {
                eigeneVerbindung.CreateOrUpdate(entities);
            }
        }
    }
}
