using System.Collections.Generic;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// The entity operations straight on a <see cref="SqlConnection"/> (table and key of an entity from its [Table],
    /// [Key] and [Column] attributes), through a <see cref="DatabaseConnection"/> that leaves the connection open.
    /// </summary>
    public static class DbConnectionExtensionsType
    {
        /// <summary>
        /// The rows of <paramref name="sql"/> as <typeparamref name="T"/>, columns matched to properties by name or [Column].
        /// </summary>
        public static IList<T> Query<T>(SqlConnection connection, string sql, object parameters = null)
        {
            return new List<T>(new DatabaseConnection(connection, false).Query<T>(sql, parameters));
        }

        /// <summary>All rows of the table of <typeparamref name="T"/>.</summary>
        public static IList<T> FindAll<T>(this SqlConnection connection)
        {
            return new DatabaseConnection(connection, false).FindAll<T>();
        }

        /// <summary>The rows of the table of <typeparamref name="T"/> that match a WHERE clause (the word WHERE may lead).</summary>
        public static IList<T> FindAllWhere<T>(this SqlConnection connection, string where, object parameters = null)
        {
            return new DatabaseConnection(connection, false).FindAllWhere<T>(where, parameters);
        }

        /// <summary>Updates the rows of the entities by their key.</summary>
        public static void Update<T>(this SqlConnection connection, IEnumerable<T> entities)
        {
            new DatabaseConnection(connection, false).Update(entities);
        }

        /// <summary>Deletes the rows of the entities by their key.</summary>
        public static void Delete<T>(this SqlConnection connection, IEnumerable<T> entities)
        {
            new DatabaseConnection(connection, false).Delete(entities);
        }

        /// <summary>Inserts the entities that are new (key unset) and updates the others.</summary>
        public static void CreateOrUpdate<T>(this SqlConnection connection, IEnumerable<T> entities)
        {
            new DatabaseConnection(connection, false).CreateOrUpdate(entities);
        }
    }
}
