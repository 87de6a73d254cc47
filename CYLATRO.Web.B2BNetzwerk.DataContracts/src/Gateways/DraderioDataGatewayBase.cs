using System;
using CYLATRO.Database;
using Newtonsoft.Json;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// Base of the gateways of the fulfillment network on the Wawi database (SQL Server; the tables that only the
    /// network's code names are in sql/FulfillmentNetwork.sql). Each call opens a connection from the factory, by
    /// default <see cref="DbConnectionManager.Current"/>, and closes it again.
    /// </summary>
    public abstract class DraderioDataGatewayBase : IB2BDataService
    {
        private readonly Func<IDatabaseConnection> _connectionFactory;

        protected DraderioDataGatewayBase(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory ?? DbConnectionManager.Current.GetDatabaseConnection;
        }

        /// <summary>
        /// Turns the JSON body of a task into its transfer objects.
        /// </summary>
        public T ConvertBodyToObject<T>(string bodyAsJson)
        {
            return JsonConvert.DeserializeObject<T>(bodyAsJson);
        }

        protected T Run<T>(Func<IDatabaseConnection, T> action)
        {
            using (var db = _connectionFactory())
            {
                return action(db);
            }
        }

        /// <summary>
        /// The count that the query gives; a failure comes back as a faulted result.
        /// </summary>
        protected DraderioGatewayResult<int> Count(string sql)
        {
            try
            {
                return new DraderioGatewayResult<int>(Run(db => db.ExecuteScalar<int>(sql)));
            }
            catch (Exception exception)
            {
                return new DraderioGatewayResult<int>(0, exception);
            }
        }

        protected void Run(Action<IDatabaseConnection> action)
        {
            using (var db = _connectionFactory())
            {
                action(db);
            }
        }
    }
}
