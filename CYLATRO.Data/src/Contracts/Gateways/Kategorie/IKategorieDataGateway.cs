/*
 * Declares Kategorie tree access. Reads return KategorieDto lists for all Kategorien, for one
 * ShopKey, for given keys, or for the direct children of given keys.
 * GetRecursiveChildKategorieKeys instead returns the keys of children at any depth.
 * SetNewParentKategorie places one Kategorie under another.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;

namespace CYLATRO.Data.Contracts.Gateways.Kategorie
{
    public interface IKategorieDataGateway
    {
        List<KategorieDto> GetDirectChildKategorieTreeItems(IEnumerable<KategorieKey> kategorieKeys);

        List<KategorieDto> GetKategorieTreeItemsAll();

        List<KategorieDto> GetKategorieTreeItemsByShop(ShopKey shopKey);

        List<KategorieDto> GetKategorieTreeItemsByKey(List<KategorieKey> kategorieKeys);

        List<KategorieKey> GetRecursiveChildKategorieKeys(IEnumerable<KategorieKey> kategorieKeys);

        List<KategorieKey> GetAllKategorieKeys();

        IEnumerable<KategorieKey> GetShopWurzelKategorien();

        bool HasArtikel(KategorieKey kategorieKey);

        void SetNewParentKategorie(KategorieKey changingKategorieKey, KategorieKey newParentKategorieKey);
    }
}
