using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using Dapper;
using CYLATRO.Database.ResultSetReaders;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// Queries and statements straight on a <see cref="SqlConnection"/>, through a <see cref="DatabaseConnection"/>
    /// that leaves the connection open.
    /// </summary>
    public static class DbConnectionExtensions
    {
        /// <summary>
        /// The rows of <paramref name="sql"/> as <typeparamref name="T"/>, columns matched to properties by name or [Column].
        /// </summary>
        public static IEnumerable<T> Query<T>(this SqlConnection connection, string sql, MissingPropertiesAction missingPropertiesAction = default, MultipleResultSetsOption multipleResultSetsOption = default, params SqlParameter[] parameters)
        {
            // Whether a second set follows only the reader can tell.
            if (multipleResultSetsOption == MultipleResultSetsOption.Throw)
            {
                return connection.FindAllWhere<T>(sql, missingPropertiesAction, multipleResultSetsOption, parameters);
            }

            return DbConnectionExtensionsType.DatabaseConnectionFactory(connection).Query<T>(sql, (object)parameters);
        }

        /// <summary>
        /// The rows of <paramref name="sql"/> with its one <paramref name="parameter"/> as <typeparamref name="T"/>, columns
        /// matched to properties by name or [Column].
        /// </summary>
        public static IList<T> Query<T>(this SqlConnection connection, string sql, SqlParameter parameter)
        {
            return DbConnectionExtensionsType.DatabaseConnectionFactory(connection).Query<T>(sql, (object)new[] { parameter }).ToList();
        }

        /// <summary>
        /// The rows of <paramref name="sql"/> with <paramref name="parameters"/> (an object or <see cref="SqlParameter"/>s) as
        /// <typeparamref name="T"/>, in the form that names the query's options and a time-out: the query runs as it is.
        /// </summary>
        public static IList<T> Query<T>(this SqlConnection connection, string sql, object parameters, DbQueryParameters queryParameters, int? commandTimeout)
        {
            return DbConnectionExtensionsType.DatabaseConnectionFactory(connection).Query<T>(sql, parameters, commandTimeout);
        }

        /// <summary>
        /// The rows of <paramref name="sql"/> with its <paramref name="parameters"/> as <typeparamref name="T"/> on any
        /// connection (also the old core's <c>System.Data.SqlClient</c> one, with its parameters), columns matched to
        /// properties by name or [Column].
        /// </summary>
        public static IList<T> Query<T>(this IDbConnection connection, string sql, IEnumerable<IDbDataParameter> parameters)
        {
            if (connection is SqlConnection sqlConnection)
            {
                return DbConnectionExtensionsType.DatabaseConnectionFactory(sqlConnection).Query<T>(sql, (object)parameters.ToArray());
            }

            using (var databaseConnection = new DatabaseConnection(connection, true))
            {
                return databaseConnection.Query<T>(sql, (object)parameters.ToArray());
            }
        }

        /// <summary>
        /// The rows of <paramref name="sql"/> as <typeparamref name="T"/> on any other connection (the old core's
        /// <c>System.Data.SqlClient</c> one), columns matched to properties by name or [Column].
        /// </summary>
        public static IList<T> Query<T>(this IDbConnection connection, string sql, MissingPropertiesAction missingPropertiesAction = default, MultipleResultSetsOption multipleResultSetsOption = default, params IDbDataParameter[] parameters)
        {
            // A SqlConnection handed over as an IDbConnection is read as the SqlConnection form reads it.
            if (connection is SqlConnection sqlConnection)
            {
                return DbConnectionExtensionsType.DatabaseConnectionFactory(sqlConnection).Query<T>(sql, (object)parameters);
            }

            // Another client's connection is read through a SqlConnection of its own, closed again here.
            using (var databaseConnection = new DatabaseConnection(connection, !(connection is SqlConnection)))
            {
                return databaseConnection.Query<T>(sql, (object)parameters);
            }
        }

        /// <summary>
        /// The rows of the statement <paramref name="sql"/> (a whole SELECT) with <paramref name="parameters"/> as
        /// <typeparamref name="T"/>, columns matched to properties by name or [Column]; the first result set is read. With
        /// <see cref="MissingPropertiesAction.CommandError"/> a property that the result holds no column for fails the command,
        /// with <see cref="MultipleResultSetsOption.Throw"/> a result of more than one set.
        /// </summary>
        public static IList<T> FindAllWhere<T>(this SqlConnection connection, string sql, MissingPropertiesAction missingPropertiesAction, MultipleResultSetsOption multipleResultSetsOption, params DbParameter[] parameters)
        {
            EntityMap.Register(typeof(T));
            using (IDbCommand command = DbConnectionExtensionsType.DatabaseConnectionFactory(connection).CreateCommand())
            {
                command.CommandText = sql;
                foreach (DbParameter parameter in parameters)
                {
                    command.Parameters.Add(parameter);
                }

                using (IDataReader reader = command.ExecuteReader())
                {
                    if (missingPropertiesAction == MissingPropertiesAction.CommandError)
                    {
                        var columns = new HashSet<string>(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName), StringComparer.OrdinalIgnoreCase);
                        var missing = EntityMap.Get(typeof(T)).Properties.Where(p => !columns.Contains(EntityMap.Column(p)) && !columns.Contains(p.Name)).Select(p => p.Name).ToList();
                        if (missing.Count > 0)
                        {
                            throw new InvalidOperationException($"The result holds no column for {string.Join(", ", missing)} of {typeof(T).Name}: {sql}");
                        }
                    }

                    var rows = reader.Parse<T>().ToList();
                    if (multipleResultSetsOption == MultipleResultSetsOption.Throw && reader.NextResult())
                    {
                        throw new InvalidOperationException($"The result holds more than one set: {sql}");
                    }

                    return rows;
                }
            }
        }

        /// <summary>
        /// Writes <paramref name="entities"/> back into their table on any connection (the old core's
        /// <c>System.Data.SqlClient</c> one), one row a key, as <see cref="DatabaseConnection.Update{T}"/>.
        /// </summary>
        public static void Update<T>(this IDbConnection connection, IEnumerable<T> entities)
        {
            // Another client's connection is written through a SqlConnection of its own, closed again here.
            using (var databaseConnection = new DatabaseConnection(connection, !(connection is SqlConnection)))
            {
                databaseConnection.Update(entities);
            }
        }

        /// <summary>
        /// Runs the stored procedure <paramref name="procedureName"/> with the named values <paramref name="parameters"/>
        /// (null as DBNull) on any connection (also the old core's <c>System.Data.SqlClient</c> one); the number of rows changed.
        /// </summary>
        public static int ExecuteStoredProcedure(this IDbConnection connection, string procedureName, IEnumerable<IDbValue> parameters)
        {
            // Another client's connection runs it through a SqlConnection of its own, closed again here.
            using (var databaseConnection = new DatabaseConnection(connection, !(connection is SqlConnection)))
            using (IDbCommand command = databaseConnection.CreateCommand())
            {
                command.CommandText = procedureName;
                command.CommandType = CommandType.StoredProcedure;
                foreach (IDbValue value in parameters)
                {
                    IDbDataParameter parameter = command.CreateParameter();
                    parameter.ParameterName = value.ParameterName;
                    parameter.Value = value.Value ?? DBNull.Value;
                    if (value.DbType.HasValue)
                    {
                        parameter.DbType = value.DbType.Value;
                    }

                    command.Parameters.Add(parameter);
                }

                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs <paramref name="sql"/> with <paramref name="parameters"/> (an object or <see cref="SqlParameter"/>s); the
        /// number of rows changed.
        /// </summary>
        public static int ExecuteNonQuery(this SqlConnection connection, string sql, object parameters = null, int? commandTimeout = null)
        {
            return DbConnectionExtensionsType.DatabaseConnectionFactory(connection).ExecuteNonQuery(sql, parameters, commandTimeout);
        }

        /// <summary>
        /// Runs <paramref name="commandText"/> with <paramref name="parameters"/> on any connection (a SqlConnection as the
        /// SqlConnection form runs it, the old core's <c>System.Data.SqlClient</c> one through a SqlConnection of its own);
        /// the number of rows changed.
        /// </summary>
        public static int ExecuteNonQuery(this IDbConnection connection, string commandText, object parameters = null, int? commandTimeout = null)
        {
            if (connection is SqlConnection sqlConnection)
            {
                return sqlConnection.ExecuteNonQuery(commandText, parameters, commandTimeout);
            }

            using (var databaseConnection = new DatabaseConnection(connection, true))
            {
                return databaseConnection.ExecuteNonQuery(commandText, parameters, commandTimeout);
            }
        }

        /// <summary>
        /// Runs <paramref name="commandText"/> with the <see cref="SqlParameter"/>s on any connection, as
        /// <see cref="ExecuteNonQuery(IDbConnection, string, object, int?)"/> runs it; the number of rows changed.
        /// </summary>
        public static int ExecuteNonQuery(this IDbConnection connection, string commandText, params SqlParameter[] parameters)
        {
            return connection.ExecuteNonQuery(commandText, (object)parameters);
        }

        /// <summary>
        /// Writes the entities' rows on any connection (the old core's <c>System.Data.SqlClient</c> one through a connection
        /// of its own, as <see cref="ExecuteNonQuery(IDbConnection, string, object, int?)"/> runs it), each insert with the
        /// time-out.
        /// </summary>
        public static void Create<T>(this IDbConnection connection, IEnumerable<T> entities, int? commandTimeout)
        {
            using (var databaseConnection = new DatabaseConnection(connection, !(connection is SqlConnection)))
            {
                databaseConnection.Create(entities, commandTimeout);
            }
        }

        /// <summary>
        /// Runs <paramref name="commandText"/> on the connection in the form that names a cancellation; the statement runs
        /// to its end once started.
        /// </summary>
        public static int ExecuteNonQuery(this IDatabaseConnection connection, string commandText, object parameters, CancellationToken cancellationToken, int? commandTimeout)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return connection.ExecuteNonQuery(commandText, parameters, commandTimeout);
        }

        /// <summary>
        /// Runs <paramref name="commandText"/> on any other connection (the old core's <c>System.Data.SqlClient</c> one) in
        /// the form that names a cancellation; the number of rows changed.
        /// </summary>
        public static int ExecuteNonQuery(this IDbConnection connection, string commandText, object parameters, CancellationToken cancellationToken, int? commandTimeout)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // Another client's connection is written through a SqlConnection of its own, closed again here.
            using (var databaseConnection = new DatabaseConnection(connection, !(connection is SqlConnection)))
            {
                return databaseConnection.ExecuteNonQuery(commandText, parameters, commandTimeout);
            }
        }

        /// <summary>
        /// The first column of the first row of <paramref name="sql"/>, converted to <typeparamref name="T"/>, on any other
        /// connection (the old core's <c>System.Data.SqlClient</c> one) in the form that names a cancellation.
        /// </summary>
        public static T ExecuteScalar<T>(this IDbConnection connection, string sql, object param, CancellationToken cancellationToken, int? commandTimeout)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // A SqlConnection handed over as an IDbConnection is read as the SqlConnection form reads it.
            if (connection is SqlConnection sqlConnection)
            {
                return DbConnectionExtensionsType.DatabaseConnectionFactory(sqlConnection).ExecuteScalar<T>(sql, param, commandTimeout);
            }

            // Another client's connection is read through a SqlConnection of its own, closed again here.
            using (var databaseConnection = new DatabaseConnection(connection, true))
            {
                return databaseConnection.ExecuteScalar<T>(sql, param, commandTimeout);
            }
        }

        /// <summary>
        /// The first column of the first row of <paramref name="sql"/>, converted to <typeparamref name="T"/>, on any other
        /// connection (as the form that names a cancellation).
        /// </summary>
        public static T ExecuteScalar<T>(this IDbConnection connection, string sql, object param = null, int? commandTimeout = null)
        {
            return ExecuteScalar<T>(connection, sql, param, CancellationToken.None, commandTimeout);
        }

        /// <summary>
        /// The first column of the first row of <paramref name="sql"/>, converted to <typeparamref name="T"/>.
        /// </summary>
        public static T ExecuteScalar<T>(this SqlConnection connection, string sql, object parameters = null, int? commandTimeout = null)
        {
            return DbConnectionExtensionsType.DatabaseConnectionFactory(connection).ExecuteScalar<T>(sql, parameters, commandTimeout);
        }

        /// <summary>
        /// The first column of the first row of <paramref name="command"/>'s statement with its parameters, converted to
        /// <typeparamref name="T"/>, on the connection.
        /// </summary>
        public static T ExecuteScalar<T>(this SqlConnection connection, SqlCommand command)
        {
            SqlParameter[] parameters = new SqlParameter[command.Parameters.Count];
            command.Parameters.CopyTo(parameters, 0);
            return DbConnectionExtensionsType.DatabaseConnectionFactory(connection).ExecuteScalar<T>(command.CommandText, (object)parameters, command.CommandTimeout);
        }
    }
}
