using System.Collections.Generic;
using System.Data;
using CYLATRO.Database;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// The SCX sync services' reads of whole tables and their writes of rows on the sync's connection (in no file, written
    /// from their callers). Declared beside its callers so that these, not the order import's forms for records alone, are
    /// the ones they call: a table is read as the first commit's providers of the sync read one
    /// (<see cref="DbConnectionExtensionsType.FindAll{T}(IDbConnection)"/>). Rows are written by
    /// <see cref="SyncConnectionExtensions"/>.
    /// </summary>
    internal static class ScxConnectionExtensions
    {
        public static IList<T> FindAll<T>(this IDbConnection connection)
        {
            return DbConnectionExtensionsType.FindAll<T>(connection);
        }
    }
}
