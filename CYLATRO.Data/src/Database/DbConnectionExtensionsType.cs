using System;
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
        /// The connection that the operations on a <see cref="SqlConnection"/> run through: one that leaves it open, unless
        /// someone sets another (a test sets a faked one).
        /// </summary>
        public static Func<SqlConnection, IDatabaseConnection> DatabaseConnectionFactory = connection => new DatabaseConnection(connection, false);

        /// <summary>
        /// The rows of <paramref name="sql"/> as <typeparamref name="T"/>, columns matched to properties by name or [Column].
        /// </summary>
        public static IList<T> Query<T>(SqlConnection connection, string sql, object parameters = null)
        {
            return DatabaseConnectionFactory(connection).Query<T>(sql, parameters);
        }

        /// <summary>
        /// The rows of <paramref name="sql"/> as <typeparamref name="T"/> on a connection of the product's own.
        /// </summary>
        public static IList<T> Query<T>(IDatabaseConnection connection, string sql, object parameters = null)
        {
            return connection.Query<T>(sql, parameters);
        }

        /// <summary>Updates the rows of the entities by their key.</summary>
        public static void Update<T>(SqlConnection connection, IEnumerable<T> entities)
        {
            DatabaseConnectionFactory(connection).Update(entities);
        }

        /// <summary>Deletes the rows of the entities by their key.</summary>
        public static void Delete<T>(SqlConnection connection, IEnumerable<T> entities)
        {
            DatabaseConnectionFactory(connection).Delete(entities);
        }

        /// <summary>Starts a query on the table of the entity <typeparamref name="T"/>.</summary>
        public static SelectQuery<T> Select<T>(this SqlConnection connection)
        {
            return DatabaseConnectionFactory(connection).Select<T>();
        }

        /// <summary>All rows of the table of <typeparamref name="T"/> (its [Table] attribute, else its name).</summary>
        public static IList<T> FindAll<T>(this SqlConnection connection)
        {
            return DatabaseConnectionFactory(connection).FindAll<T>();
        }

        /// <summary>All rows of the table of <typeparamref name="T"/>, on a connection handed on as <see cref="System.Data.IDbConnection"/> (a <see cref="SqlConnection"/>).</summary>
        public static IList<T> FindAll<T>(System.Data.IDbConnection connection)
        {
            return FindAll<T>((SqlConnection)connection);
        }
    }
}
