/*
 * Declares data access for per-customer category discounts. It reads the shop root categories and
 * the category-to-shop links, lists discounts per customer or per customer and shop, and creates,
 * updates or deletes single entries.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung;

namespace CYLATRO.Data.DataGateway.Contracts.Kundenverwaltung
{
    public interface IKundeKategorieRabattDataGateway
    {
        IList<KategorieKey> GetShopWurzelKategorien();

        IList<KundeKategorieRabattDto> GetAllForKunde(KundeKey kundeKey);

        IList<KundeKategorieRabattDto> GetAllForKundeShop(KundeKey kundeKey, ShopKey shopKey);

        IList<KategorieShopDto> GetKategorieShopVerknuepfungen(ShopKey shopKey);

        void Create(KundeKategorieRabattDto value);

        void Update(KundeKategorieRabattDto value);

        void Delete(KundeKategorieRabattKey key);
    }
}
