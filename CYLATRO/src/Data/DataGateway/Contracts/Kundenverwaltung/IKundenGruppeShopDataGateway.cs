/*
 * Declares data access for shop assignments of customer groups and their vouchers. Assignments are
 * read per customer and vouchers per customer and shop; groups open for assignment are listed, and
 * changes are saved or deleted in batches.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung;

namespace CYLATRO.Data.DataGateway.Contracts.Kundenverwaltung
{
    public interface IKundenGruppeShopDataGateway
    {
        IEnumerable<KundenGruppeShopZuordnungDto> GetZuordnungen(KundeKey kundeKey);

        IEnumerable<KundenGruppeShopGutscheinDto> GetGutscheine(KundeKey kundeKey, ShopKey shopKey);

        IEnumerable<KundenGruppeShopDto> GetAvailableKundenGruppenForZuordnung();

        void SaveZuordnungen(IList<KundenGruppeShopZuordnungDto> zuordnungen);

        void SaveGutscheine(IEnumerable<KundenGruppeShopGutscheinDto> gutscheine);

        /// <summary>
        /// Deletion needs only voucher keys, while saving takes full voucher DTOs.
        /// </summary>
        void DeleteGutscheine(IEnumerable<GutscheinKey> gutscheine);
    }
}
