using System.Collections.Generic;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Shop
{
    /// <summary>The SCX seller shops (dbo.tShopScx) by their sellers.</summary>
    public interface IScxSellerShopService
    {
        IList<ShopScxDto> FindScxShopsBySellerIds(List<string> sellerIds);
    }
}
