using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// A connection to the Wawi database (SQL Server). Values go in as parameters: an anonymous object whose
    /// properties name the parameters, or <see cref="IDbDataParameter"/>s (single, several, or as an array).
    /// Views made by <see cref="BeginBatch"/>, <see cref="BeginSession"/> and <see cref="GetBatch"/> share the
    /// underlying <see cref="Microsoft.Data.SqlClient.SqlConnection"/> and its transaction. It is an
    /// <see cref="IDbConnection"/> too, so callers hand it to code that takes one.
    /// </summary>
    public interface IDatabaseConnection : IDbConnection
    {
        /// <summary>The underlying SQL Server connection, opened on first use.</summary>
        SqlConnection SqlConnection { get; }

        /// <summary>Runs a query and maps each row to <typeparamref name="T"/> by column name.</summary>
        IList<T> Query<T>(string sql, object parameters = null, int? commandTimeout = null);

        /// <inheritdoc cref="Query{T}(string, object, int?)"/>
        IList<T> Query<T>(string sql, params object[] parameters);

        /// <summary>Runs a statement and returns the number of rows affected.</summary>
        int ExecuteNonQuery(string sql, object parameters = null, int? commandTimeout = null);

        /// <inheritdoc cref="ExecuteNonQuery(string, object, int?)"/>
        int ExecuteNonQuery(string sql, params object[] parameters);

        /// <summary>Runs a query and returns the first column of the first row, converted to <typeparamref name="T"/>.</summary>
        T ExecuteScalar<T>(string sql, object parameters = null, int? commandTimeout = null);

        /// <inheritdoc cref="ExecuteScalar{T}(string, object, int?)"/>
        T ExecuteScalar<T>(string sql, params object[] parameters);

        /// <summary>Runs <paramref name="action"/> in a transaction: committed when it returns, rolled back when it throws.</summary>
        void ExecuteTransaction(Action action);

        /// <inheritdoc cref="ExecuteTransaction(Action)"/>
        /// <param name="isolationLevel">The isolation level of the transaction, where none runs yet.</param>
        void ExecuteTransaction(Action action, IsolationLevel isolationLevel);

        /// <summary>A view that runs in a transaction of its own (or the one already running): committed on dispose, rolled back when a statement failed.</summary>
        IDatabaseConnection BeginBatch();

        /// <summary>The running batch, or a new one when none runs.</summary>
        IDatabaseConnection GetBatch();

        /// <summary>A view on the same open connection; disposing it leaves the connection open.</summary>
        IDatabaseConnection BeginSession();

        /// <summary>Starts a query on the table of the entity <typeparamref name="T"/>.</summary>
        SelectQuery<T> Select<T>();

        /// <summary>All rows of the table of the entity <typeparamref name="T"/>.</summary>
        IList<T> FindAll<T>();

        /// <summary>The rows of the table of <typeparamref name="T"/> that match a WHERE clause (the word WHERE may lead).</summary>
        IList<T> FindAllWhere<T>(string where, object parameters = null);

        /// <summary>Inserts the entities; a generated key is written back into each.</summary>
        void Create<T>(IEnumerable<T> entities);

        /// <summary>Updates the rows of the entities by their key.</summary>
        void Update<T>(IEnumerable<T> entities);

        /// <summary>Deletes the rows of the entities by their key.</summary>
        void Delete<T>(IEnumerable<T> entities);

        /// <summary>Inserts the entities that are new (key unset) and updates the others; one whose key the database does not generate is inserted where the table holds no row of its key.</summary>
        void CreateOrUpdate<T>(IEnumerable<T> entities);
    }
}
