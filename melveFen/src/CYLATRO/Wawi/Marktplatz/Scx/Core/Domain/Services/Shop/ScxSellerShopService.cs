/*
 * Reads the SCX shops of several sellers in one query and copies four columns of each into a
 * ShopScxDto, wrapping the shop key in a ShopKey.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Dtos.Shop;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Shop;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Entities;
using prireTec;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services.Shop
{
    /// <summary>The SCX seller shops in dbo.tShopScx (in no file, written from the cancellations that call it).</summary>
    public class ScxSellerShopService : IScxSellerShopService
    {
        public IList<ShopScxDto> FindScxShopsBySellerIds(List<string> sellerIds)
        {
            // An empty seller list returns an empty list without opening a connection.
            if (sellerIds.Count == 0)
            {
                return new List<ShopScxDto>();
            }

            using (var connection = DB.DatabaseConnection())
            {
                // Only kShop, cSellerId, nSaveDocuments and kZahlungsart are selected, so just
                // these fields of ShopEntity are filled; a seller with several shops yields one
                // DTO per shop.
                return connection.Query<ShopEntity>(@"SELECT tShopScx.kShop, tShopScx.cSellerId, tShopScx.nSaveDocuments, tShopScx.kZahlungsart
FROM dbo.tShopScx
WHERE tShopScx.cSellerId IN @SellerIds", new { SellerIds = sellerIds })
                    .Select(shop => new ShopScxDto { ShopId = new ShopKey(shop.ShopId), SellerId = shop.SellerId, SaveDocuments = shop.SaveDocuments, ZahlungsartId = shop.ZahlungsartId })
                    .ToList();
            }
        }
    }
}
