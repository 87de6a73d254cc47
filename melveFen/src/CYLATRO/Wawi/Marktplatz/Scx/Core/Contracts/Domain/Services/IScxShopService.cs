using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services
{
    /// <summary>The SCX seller shops (dbo.tShopScx), as the SCX event services look one up.</summary>
    public interface IScxShopService
    {
        /// <summary>The seller's shop of the channel; an empty one (ShopId 0) where the Wawi has none.</summary>
        ShopEntity GetShop(string channelName, string sellerId);
    }
}
