using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace CYLATRO.Domain.Contracts.Services.Shop
{
    public interface IShopService:IDomainService
    {
        /// <summary>
        /// Gibt eine Liste verfügbarer Shops zurück
        /// </summary>
        /// <returns>Liste verfügbarer Shops</returns>
        List<ShopDto> GetAvailableShops();

        /// <summary>
        /// Returns the merchandise system itself as a shop entry, so it can be used where a shop is
        /// expected.
        /// </summary>
        ShopDto GetQuadeDorAsShop();

        /// <summary>
        /// Gibt zurück, ob es irgendeinen Shop gibt.
        /// </summary>
        /// <returns></returns>
        bool ExistAnyShop();
    }
}
