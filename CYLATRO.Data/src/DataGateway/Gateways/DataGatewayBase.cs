using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways
{
    /// <summary>
    /// Base of the data gateways on the Wawi database (SQL Server): each call opens a connection of the factory that
    /// the container hands in (<see cref="WawiDataStartup"/>: a new connection of <see cref="DbConnectionManager.Current"/>)
    /// and closes it again. Key columns are read straight into the key properties (<see cref="IdentityKeyTypeHandler"/>).
    /// </summary>
    public abstract class DataGatewayBase
    {
        private readonly Func<IDatabaseConnection> _connectionFactory;

        protected DataGatewayBase(Func<IDatabaseConnection> connectionFactory)
        {
            IdentityKeyTypeHandler.Register();
            _connectionFactory = connectionFactory;
        }

        protected T Run<T>(Func<IDatabaseConnection, T> action)
        {
            using (var connection = _connectionFactory())
            {
                return action(connection);
            }
        }

        protected List<T> Query<T>(string sql, object parameters = null) =>
            Run(db => db.Query<T>(sql, parameters).ToList());

        protected T Scalar<T>(string sql, object parameters = null) => Run(db => db.ExecuteScalar<T>(sql, parameters));

        protected void Execute(string sql, object parameters = null) => Run(db => db.ExecuteNonQuery(sql, parameters));

        /// <summary>The identifiers of the keys, for an <c>IN @keys</c> list.</summary>
        protected static int[] Ids<TKey>(IEnumerable<TKey> keys)
            where TKey : Shared.TransferObject.Identity.SimpleIdentityKey =>
            keys.Select(k => k.GetIdentifier()).ToArray();
    }
}
