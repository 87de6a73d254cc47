using System.Collections.Generic;
using System.Data;
using CYLATRO.Database;

namespace melveFen.Classes.Sync.Scx
{
    /// <summary>
    /// The SCX sync services' reads of whole tables on the sync's connection (in no file, written from their callers), as
    /// the first commit's providers of the sync read them (<see cref="DbConnectionExtensionsType.FindAll{T}(IDbConnection)"/>).
    /// Declared beside its callers so that it, not the order import's form for records, is the one they call.
    /// </summary>
    internal static class ScxConnectionExtensions
    {
        public static IList<T> FindAll<T>(this IDbConnection connection)
        {
            return DbConnectionExtensionsType.FindAll<T>(connection);
        }
    }
}
