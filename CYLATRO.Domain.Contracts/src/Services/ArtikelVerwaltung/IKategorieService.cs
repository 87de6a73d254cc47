/*
 * Domain service for the category tree. It loads top-level items, direct children, the whole tree,
 * a shop's tree or chosen keys, and collects recursive child keys. It also re-parents categories
 * and checks whether a category holds articles.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Domain.Contracts.Services.Base;

namespace CYLATRO.Domain.Contracts.Services.ArtikelVerwaltung
{
    public interface IKategorieService : IDomainService
    {
        List<KategorieDto> GetFirstLevelKategorieTreeItems();

        /// <summary>
        /// Direct children only, for one category here or for several at once in the next overload.
        /// </summary>
        List<KategorieDto> GetDirectChildKategorieTreeItems(KategorieKey kategorieKey);

        List<KategorieDto> GetDirectChildKategorieTreeItems(IEnumerable<KategorieKey> kategorieKeys);

        IEnumerable<KategorieKey> GetShopWurzelKategorien();

        List<KategorieDto> GetKategorieTreeItemsAll();

        List<KategorieDto> GetKategorieTreeItemsByShop(ShopKey shopKey);

        List<KategorieDto> GetKategorieTreeItemsByKeys(IEnumerable<KategorieKey> kategorieKeys);

        List<KategorieKey> GetRecursiveChildKategorieKeys(IEnumerable<KategorieKey> kategorieKeys);

        KategorieDto GetSingleKategorieByKey(KategorieKey kategorieKey);

        /// <summary>
        /// The outcome comes wrapped in a ServiceResponse, so a refused re-parenting can be
        /// reported through ErrorMessage or Exception rather than thrown.
        /// </summary>
        ServiceResponse<bool> SetParentKategorie(IEnumerable<KategorieKey> changingKategorieKeys, KategorieKey newParentKategorieKey);

        bool HasArtikel(KategorieKey kategorieKey);
    }
}
