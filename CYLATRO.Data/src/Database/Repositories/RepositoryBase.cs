using System;
using System.Data;

namespace CYLATRO.Database.Repositories
{
    /// <summary>
    /// Base of the repositories that work on one connection to the Wawi database: a new one from the factory, or one
    /// handed in, which the repository disposes of only where told to.
    /// </summary>
    public abstract class RepositoryBase : IDisposable
    {
        private readonly IDbConnection _connection;
        private readonly bool _disposeConnection;

        protected RepositoryBase(DbConnectionFactory factory)
            : this(factory(), true)
        {
        }

        protected RepositoryBase(IDbConnection connection, bool disposeConnection = true)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _disposeConnection = disposeConnection;
        }

        protected RepositoryBase(IDatabaseConnection connection, bool disposeConnection = false)
            : this(connection.SqlConnection, disposeConnection)
        {
        }

        /// <summary>The repository's connection.</summary>
        protected IDbConnection GetConnection()
        {
            return _connection;
        }

        public void Dispose()
        {
            if (_disposeConnection)
            {
                _connection.Dispose();
            }
        }
    }
}
