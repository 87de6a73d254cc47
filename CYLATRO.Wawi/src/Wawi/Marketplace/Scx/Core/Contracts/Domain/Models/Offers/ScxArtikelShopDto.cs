using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Models.Offers
{
    /// <summary>
    /// An SCX offer: the article it sells in a shop.
    /// </summary>
    public class ScxArtikelShopDto
    {
        public ScxArtikelShopDto(ArtikelKey artikelKey, ShopKey shopKey)
        {
            ArtikelKey = artikelKey;
            ShopKey = shopKey;
        }

        public ArtikelKey ArtikelKey { get; }
        public ShopKey ShopKey { get; }
    }
}
