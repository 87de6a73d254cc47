/*
 * Supplies shop choices. The available shops come from the common selector service, and a fixed
 * shop entry named after the Wawi itself is built in code.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Domain.Contracts.Services.CommonSelectors;
using CYLATRO.Domain.Contracts.Services.Shop;

namespace CYLATRO.Domain.Wawi.Services.Shop
{
    class ShopService : DomainServiceBase, IShopService
    {
        private readonly ICommonSelectorService _commonSelectorService;
        public ShopService(ICommonSelectorService selectorService)
        {
            _commonSelectorService = selectorService;
        }

        public List<ShopDto> GetAvailableShops()
        {
            return _commonSelectorService.GetAvailableShops();
        }

        public ShopDto GetQuadeDorAsShop()
        {
            // Built anew on each call and marked Unchanged. It is not fetched from the selector
            // service, so ExistAnyShop does not count it.
            return new ShopDto()
            {

                DtoTrackingState = Shared.TransferObject.DtoTrackingState.Unchanged,
                KategorieRootKey = KategorieKey.WawiWurzelKategorie,
                Name = "CYLATRO-Wawi",
                ShopKey = ShopKey.QuadeDorShopKey,
            };
        }

        public bool ExistAnyShop()
        {
            // Queries the selector service on every call and returns true when it gives back at
            // least one shop.
            return GetAvailableShops().Any();
        }
    }
}
