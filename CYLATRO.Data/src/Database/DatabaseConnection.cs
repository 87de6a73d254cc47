using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Dapper;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// <see cref="IDatabaseConnection"/> on a <see cref="Microsoft.Data.SqlClient.SqlConnection"/> (or on the connection that
    /// <see cref="DbConnectionManager.ConnectionFactory"/> makes).
    /// </summary>
    public class DatabaseConnection : IDatabaseConnection
    {
        private readonly Shared _shared;
        private readonly bool _ownsConnection;
        private readonly bool _isBatch;
        private readonly DbTransaction _batchTransaction;
        private bool _disposed;

        /// <summary>What all views of one connection share.</summary>
        private sealed class Shared
        {
            public DbConnection Connection;
            public DbTransaction Transaction;
            public bool Failed;

            public DbTransaction ActiveTransaction => Transaction?.Connection != null ? Transaction : null;
        }

        /// <summary>A connection of its own to the database of <see cref="DbConnectionManager.Current"/>, closed on dispose.</summary>
        public DatabaseConnection()
            : this(DbConnectionManager.ConnectionFactory(DbConnectionManager.Current.ConnectionString), true)
        {
        }

        /// <param name="connection">A connection from <see cref="DbConnectionManager.ConnectionFactory"/>; opened when first needed.</param>
        /// <param name="autoClose">True: disposing this closes and disposes <paramref name="connection"/>.</param>
        internal DatabaseConnection(DbConnection connection, bool autoClose)
            : this(new Shared { Connection = connection ?? throw new ArgumentNullException(nameof(connection)) }, autoClose, false)
        {
        }

        /// <param name="connection">The SQL Server connection; opened when first needed. A closed one handed over
        /// (<paramref name="autoClose"/>) goes where <see cref="DbConnectionManager.ConnectionFactory"/> sends its connection
        /// string when that factory makes another client's connections (a test's faked one), as the other forms do.</param>
        /// <param name="autoClose">True: disposing this closes and disposes <paramref name="connection"/>.</param>
        public DatabaseConnection(SqlConnection connection, bool autoClose)
            : this(new Shared { Connection = Uebernehmen(connection ?? throw new ArgumentNullException(nameof(connection)), autoClose) }, autoClose, false)
        {
        }

        private static DbConnection Uebernehmen(SqlConnection connection, bool autoClose)
        {
            if (!autoClose || connection.State != ConnectionState.Closed)
            {
                return connection;
            }

            DbConnection ausFactory = DbConnectionManager.ConnectionFactory(connection.ConnectionString);
            if (ausFactory is SqlConnection)
            {
                ausFactory.Dispose();
                return connection;
            }

            connection.Dispose();
            return ausFactory;
        }

        /// <param name="connection">A connection of another SQL client (prireTec's DB.ConnectionFactory()); a connection
        /// that <see cref="DbConnectionManager.ConnectionFactory"/> makes on its connection string is used.</param>
        /// <param name="autoClose">True: disposing this closes and disposes the connection used.</param>
        public DatabaseConnection(IDbConnection connection, bool autoClose)
            : this(connection as SqlConnection ?? DbConnectionManager.ConnectionFactory(connection?.ConnectionString), autoClose)
        {
        }

        private DatabaseConnection(Shared shared, bool ownsConnection, bool isBatch, IsolationLevel isolationLevel = IsolationLevel.Unspecified)
        {
            _shared = shared;
            _ownsConnection = ownsConnection;
            _isBatch = isBatch;
            if (isBatch && shared.ActiveTransaction == null)
            {
                Open();
                _batchTransaction = shared.Transaction = shared.Connection.BeginTransaction(isolationLevel);
                shared.Failed = false;
            }
        }

        public string ConnectionString
        {
            get => _shared.Connection.ConnectionString;
            set => _shared.Connection.ConnectionString = value;
        }

        public int ConnectionTimeout => _shared.Connection.ConnectionTimeout;

        public string Database => _shared.Connection.Database;

        public ConnectionState State => _shared.Connection.State;

        /// <summary>The connection as SQL Server's, opened; null where it is another (a test's faked one).</summary>
        public SqlConnection SqlConnection => Connection as SqlConnection;

        private DbConnection Connection
        {
            get
            {
                Open();
                return _shared.Connection;
            }
        }

        public void Open()
        {
            if (_shared.Connection.State != ConnectionState.Open)
            {
                _shared.Connection.Open();
            }
        }

        public void Close() => _shared.Connection.Close();

        public void ChangeDatabase(string databaseName) => _shared.Connection.ChangeDatabase(databaseName);

        /// <summary>A command on the connection, in its running transaction.</summary>
        public IDbCommand CreateCommand()
        {
            var command = Connection.CreateCommand();
            command.Transaction = _shared.ActiveTransaction;
            return command;
        }

        public IList<T> Query<T>(string sql, object parameters = null, int? commandTimeout = null)
        {
            EntityMap.Register(typeof(T));
            return Run(() => Connection.Query<T>(sql, DatabaseParameters.From(parameters), _shared.ActiveTransaction, true, commandTimeout).ToList());
        }

        public IList<T> Query<T>(string sql, params object[] parameters) => Query<T>(sql, (object)parameters);

        public int ExecuteNonQuery(string sql, object parameters = null, int? commandTimeout = null) =>
            Run(() => Connection.Execute(sql, DatabaseParameters.From(parameters), _shared.ActiveTransaction, commandTimeout));

        public int ExecuteNonQuery(string sql, params object[] parameters) => ExecuteNonQuery(sql, (object)parameters);

        public T ExecuteScalar<T>(string sql, object parameters = null, int? commandTimeout = null) =>
            Run(() => Connection.ExecuteScalar<T>(sql, DatabaseParameters.From(parameters), _shared.ActiveTransaction, commandTimeout));

        public T ExecuteScalar<T>(string sql, params object[] parameters) => ExecuteScalar<T>(sql, (object)parameters);

        /// <summary>Starts a transaction on the connection; statements of this connection and its views run in it until it ends.</summary>
        public IDbTransaction BeginTransaction() => BeginTransaction(IsolationLevel.Unspecified);

        public IDbTransaction BeginTransaction(IsolationLevel il)
        {
            Open();
            return _shared.Transaction = _shared.Connection.BeginTransaction(il);
        }

        public void ExecuteTransaction(Action action) => ExecuteTransaction(action, IsolationLevel.Unspecified);

        public void ExecuteTransaction(Action action, IsolationLevel isolationLevel)
        {
            using (var batch = new DatabaseConnection(_shared, false, true, isolationLevel))
            {
                try
                {
                    action();
                }
                catch
                {
                    _shared.Failed = true;
                    throw;
                }
            }
        }

        public IDatabaseConnection BeginBatch() => new DatabaseConnection(_shared, false, true);

        public IDatabaseConnection GetBatch() => _shared.ActiveTransaction != null ? BeginSession() : BeginBatch();

        public IDatabaseConnection BeginSession()
        {
            Open();
            return new DatabaseConnection(_shared, false, false);
        }

        public SelectQuery<T> Select<T>() => new SelectQuery<T>(this);

        public IList<T> FindAll<T>() => Select<T>().FindAll();

        public IList<T> FindAllWhere<T>(string where, object parameters = null)
        {
            where = where.TrimStart();
            if (where.StartsWith("WHERE ", StringComparison.OrdinalIgnoreCase))
            {
                where = where.Substring(6);
            }

            return Select<T>().Where(where, parameters).FindAll();
        }

        public void Create<T>(IEnumerable<T> entities) => Create(entities, null);

        /// <summary><see cref="Create{T}(IEnumerable{T})"/> with the time-out of each insert.</summary>
        public void Create<T>(IEnumerable<T> entities, int? commandTimeout)
        {
            var map = EntityMap.Get(typeof(T));
            foreach (var entity in entities)
            {
                if (map.KeyIsGenerated)
                {
                    var key = ExecuteScalar<object>(map.InsertSql, entity, commandTimeout);
                    map.Key.SetValue(entity, Convert.ChangeType(key, Nullable.GetUnderlyingType(map.Key.PropertyType) ?? map.Key.PropertyType));
                }
                else
                {
                    ExecuteNonQuery(map.InsertSql, entity, commandTimeout);
                }
            }
        }

        public void Update<T>(IEnumerable<T> entities)
        {
            var map = EntityMap.Get(typeof(T));
            foreach (var entity in entities)
            {
                ExecuteNonQuery(entity is IPartialUpdate partial ? map.UpdateSqlFor(partial.AssignedProperties) : map.UpdateSql, entity);
            }
        }

        public void Delete<T>(IEnumerable<T> entities)
        {
            var map = EntityMap.Get(typeof(T));
            foreach (var entity in entities)
            {
                ExecuteNonQuery(map.DeleteSql, entity);
            }
        }

        public void CreateOrUpdate<T>(IEnumerable<T> entities)
        {
            var map = EntityMap.Get(typeof(T));
            var list = entities.ToList();
            // Which are new is taken before the inserts, which give the new ones their keys.
            var neue = list.Where(e => map.IsNew(e)).ToList();
            Create(neue);
            Update(list.Except(neue).Where(e => map.KeyIsGenerated));
            // A key that the database does not generate is set by the caller (a mapping row keyed by the Wawi's position): its
            // row is updated where the table holds it, else inserted.
            foreach (var entity in list.Except(neue).Where(e => !map.KeyIsGenerated))
            {
                if (ExecuteNonQuery(entity is IPartialUpdate partial ? map.UpdateSqlFor(partial.AssignedProperties) : map.UpdateSql, entity) == 0)
                {
                    Create(new[] { entity });
                }
            }
        }

        private TResult Run<TResult>(Func<TResult> statement)
        {
            try
            {
                return statement();
            }
            catch
            {
                _shared.Failed = true;
                throw;
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            if (_batchTransaction?.Connection != null)
            {
                if (_shared.Failed)
                {
                    _batchTransaction.Rollback();
                }
                else
                {
                    _batchTransaction.Commit();
                }
            }

            _batchTransaction?.Dispose();
            if (_ownsConnection)
            {
                _shared.Transaction?.Dispose();
                _shared.Connection.Dispose();
            }
        }
    }
}
