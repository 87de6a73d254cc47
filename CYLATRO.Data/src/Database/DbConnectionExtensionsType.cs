using System.Collections.Generic;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// Queries straight on a <see cref="SqlConnection"/> (the entity's columns from its [Column] attributes), through a
    /// <see cref="DatabaseConnection"/> that leaves the connection open.
    /// </summary>
    public static class DbConnectionExtensionsType
    {
        /// <summary>
        /// The rows of <paramref name="sql"/> as <typeparamref name="T"/>, columns matched to properties by name or [Column].
        /// </summary>
        public static IList<T> Query<T>(SqlConnection connection, string sql, object parameters = null)
        {
            return new DatabaseConnection(connection, false).Query<T>(sql, parameters);
        }
    }
}
