using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Entities.Logbuch;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Persistence.Repositories;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Persistence
{
    /// <summary>
    /// The SCX log in the Wawi database: the sync sessions (Sync.tLogsitzung) and the SCX log entries
    /// (SCX.tLogeintrag), whose schema ships in sql/Scx.Logbuch.sql, and the SCX seller shops (dbo.tShopScx with
    /// their names from dbo.tShop). Each query opens a connection of the factory that the container
    /// hands in.
    /// </summary>
    public class ScxLogbuchDbContext : IScxLogbuchDbContext
    {
        private const string SellerShopsSql =
            "SELECT tShopScx.kShop AS ShopId, tShop.cName AS Name FROM dbo.tShopScx JOIN dbo.tShop ON tShop.kShop = tShopScx.kShop";

        private readonly Func<IDatabaseConnection> _connectionFactory;
        private readonly DatabaseQueryProvider _provider;

        public ScxLogbuchDbContext(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
            _provider = new DatabaseQueryProvider(connectionFactory);
        }

        public IQueryable<ScxLogbuchEntity> SearchModel => _provider.Table<ScxLogbuchEntity>();

        public IQueryable<ScxLogbuchSitzungEntity> SearchSitzungen => _provider.Table<ScxLogbuchSitzungEntity>();

        /// <summary>
        /// Read anew each time the query is read.
        /// </summary>
        public IQueryable<ScxSellerShopEntity> SearchSellerShops => ReadSellerShops().AsQueryable();

        private IEnumerable<ScxSellerShopEntity> ReadSellerShops()
        {
            using (var connection = _connectionFactory())
            {
                foreach (var shop in connection.Query<ScxSellerShopEntity>(SellerShopsSql).ToList())
                {
                    yield return shop;
                }
            }
        }
    }
}
