using System.Collections.Generic;
using System.Threading;

namespace CYLATRO.Database
{
    public static class DatabaseConnectionExtensions
    {
        /// <summary>
        /// A view on <paramref name="connection"/> that leaves it open when disposed, or, where it is null, a new
        /// connection from <see cref="DbConnectionManager.Current"/> that is closed when disposed.
        /// </summary>
        public static IDatabaseConnection GetOrCreate(this IDatabaseConnection connection) =>
            connection?.BeginSession() ?? DbConnectionManager.Current.GetDatabaseConnection();

        /// <summary>
        /// <see cref="IDatabaseConnection.ExecuteScalar{T}(string, object, int?)"/> in the form that names a cancellation and the
        /// logging: the statement runs to its end once started, and nothing is logged.
        /// </summary>
        public static T ExecuteScalar<T>(this IDatabaseConnection connection, string sql, object parameters, CancellationToken cancellationToken,
            int? commandTimeout, DbLoggingOptions loggingOptions)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return connection.ExecuteScalar<T>(sql, parameters, commandTimeout);
        }

        /// <summary>
        /// <see cref="IDatabaseConnection.Query{T}(string, object, int?)"/> in the form that names the query's options and the
        /// logging: the query runs as it is, and nothing is logged.
        /// </summary>
        public static IList<T> Query<T>(this IDatabaseConnection connection, string sql, object parameters, DbQueryParameters queryParameters,
            int? commandTimeout, DbLoggingOptions loggingOptions)
        {
            return connection.Query<T>(sql, parameters, commandTimeout);
        }

        /// <summary>
        /// <see cref="IDatabaseConnection.ExecuteNonQuery(string, object, int?)"/> in the form that names a cancellation and the
        /// logging: the statement runs to its end once started, and nothing is logged.
        /// </summary>
        public static int ExecuteNonQuery(this IDatabaseConnection connection, string sql, object parameters, CancellationToken cancellationToken,
            int? commandTimeout, DbLoggingOptions loggingOptions)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return connection.ExecuteNonQuery(sql, parameters, commandTimeout);
        }

        /// <summary>
        /// <see cref="IDatabaseConnection.Create{T}(IEnumerable{T})"/> in the form that names a time-out and the logging: the
        /// rows are written with the connection's time-out, and nothing is logged.
        /// </summary>
        public static void Create<T>(this IDatabaseConnection connection, IEnumerable<T> entities, int? commandTimeout, DbLoggingOptions loggingOptions)
        {
            connection.Create(entities);
        }

        /// <summary>
        /// Writes each entity's row: updated where the table holds its key, else inserted (with its key where the key is not
        /// generated). The rows are found by their key; no file names another constraint, so one passed is refused.
        /// </summary>
        public static void CreateOrUpdate<T>(this IDatabaseConnection connection, IEnumerable<T> entities, Structure.IConstraint constraint)
        {
            if (constraint != null)
            {
                throw new System.NotSupportedException("CreateOrUpdate finds rows by their key only.");
            }

            var map = EntityMap.Get(typeof(T));
            foreach (var entity in entities)
            {
                if (map.IsNew(entity) || connection.ExecuteNonQuery(map.UpdateSql, (object)entity) == 0)
                {
                    connection.Create(new[] { entity });
                }
            }
        }
    }
}
