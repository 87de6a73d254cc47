/*
 * Looks up one SCX seller shop by channel and seller id with a single query. When no row matches,
 * a new ShopEntity with default values comes back instead of null, so callers test its ShopId for
 * 0. When several rows match, the first one returned is taken, with no ordering.
 */
using System.Linq;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using prireTec;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services
{
    /// <summary>The SCX seller shops in dbo.tShopScx (in no file, written from the status update that calls it).</summary>
    public class ScxShopService : IScxShopService
    {
        public ShopEntity GetShop(string channelName, string sellerId)
        {
            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<ShopEntity>(@"SELECT tShopScx.kShop, tShopScx.cChannel, tShopScx.cSellerId, tShopScx.cChannelDisplayName,
	tShopScx.nRemainingQuantitySupported, tShopScx.kFirma, tShopScx.kZahlungsart, tShopScx.kVersandart
FROM dbo.tShopScx
WHERE tShopScx.cChannel = @Channel AND tShopScx.cSellerId = @SellerId", new { Channel = channelName, SellerId = sellerId }).FirstOrDefault() ?? new ShopEntity();
            }
        }
    }
}
