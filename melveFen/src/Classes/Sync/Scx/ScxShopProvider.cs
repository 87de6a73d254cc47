/*
 * Loads every ShopEntity row once, in the constructor, and answers each lookup from that in-memory
 * list by matching channel and seller id without regard to case. Shops added in the database later
 * are not seen by an existing instance.
 */
namespace melveFen.Classes.Sync.Scx
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using CYLATRO.Database;
    using CYLATRO.Framework.Core.Tools.Linq;
    using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;

    public class ScxShopProvider
    {
        private readonly List<ShopEntity> _shops;

        public ScxShopProvider(IDbConnection connection)
        {
            _shops = connection.FindAll<ShopEntity>().ToList();
        }

        public ShopEntity GetShopByChannelAndSellerId(string channel, string sellerId)
        {
            // Equals is called on each loaded shop's Channel and SellerId, so those values must
            // not be null.
            return _shops.FirstOrEmpty(item => item.Channel.Equals(channel, System.StringComparison.InvariantCultureIgnoreCase)
                && item.SellerId.Equals(sellerId, System.StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
