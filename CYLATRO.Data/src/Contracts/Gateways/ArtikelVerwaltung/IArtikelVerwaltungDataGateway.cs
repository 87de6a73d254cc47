/*
 * Declares the ArtikelVerwaltung data access. The first three methods change Kategorie membership
 * for a batch of ArtikelKeys: copy into a target KategorieKey, delete from a source one, or delete
 * from all. GetArtikelKeys goes the other way, from Kategorien to their ArtikelKeys. The rest read
 * for one ArtikelKey: Eigenschaften in a SpracheKey, Bestaende per Lager, Auftrag and Zulauf plus
 * their summary, Lieferant summaries, eBay Vorlagen, hover information and the price families.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis;

namespace CYLATRO.Data.Contracts.Gateways.ArtikelVerwaltung
{
    public interface IArtikelVerwaltungDataGateway
    {
        void CopyArtikelToKategorie(List<ArtikelKey> artikelKeys, KategorieKey targetKategorieKey);

        void DeleteArtikelFromKategorie(List<ArtikelKey> artikelKeys, KategorieKey sourceKategorieKey);

        void DeleteAllKategorieArtikel(List<ArtikelKey> artikelKeys);

        /// <summary>
        /// Takes any number of KategorieKeys and returns a single sequence of ArtikelKeys.
        /// </summary>
        IEnumerable<ArtikelKey> GetArtikelKeys(IEnumerable<KategorieKey> kategorieKeys);

        IEnumerable<ArtikelEigenschaftDto> GetArtikelEigenschaften(ArtikelKey artikelKey, SpracheKey spracheKey);

        IEnumerable<ArtikelLagerBestandDto> GetArtikelLagerBestaende(ArtikelKey artikelKey);

        IEnumerable<ArtikelAuftragBestandDto> GetArtikelAuftragBestaende(ArtikelKey artikelKey);

        IEnumerable<ArtikelZulaufBestandDto> GetArtikelZulaufBestaende(ArtikelKey artikelKey);

        ArtikelBestandSummaryDto GetArtikelBestandSummary(ArtikelKey artikelKey);

        IEnumerable<ArtikelLieferantSummaryDto> GetArtikelLieferantSummary(ArtikelKey artikelKey);

        IEnumerable<ArtikelEbayVorlageDto> GetArtikelEbayVorlagen(ArtikelKey artikelKey);

        IEnumerable<ArtikelWawiNettopreisDto> GetArtikelWawiNettopreise(ArtikelKey artikelKey);

        /// <summary>
        /// The only price read that also takes a ShopKey; the shop Staffelpreise read takes none.
        /// </summary>
        IEnumerable<ArtikelShopNettopreisDto> GetArtikelShopNettopreise(ArtikelKey artikelKey, ShopKey shopKey);

        IEnumerable<ArtikelKundenGruppenStaffelpreisDto> GetArtikelShopStaffelpreise(ArtikelKey artikelKey);

        IEnumerable<ArtikelKundenIndividuellerNettoPreisDto> GetArtikelKundenIndividuellePreise(ArtikelKey artikelKey);

        IEnumerable<ArtikelKundenStaffelpreisDto> GetArtikelKundenIndividuellerStaffelpreise(ArtikelKey artikelKey);

        IEnumerable<ArtikelAmazonPreisDto> GetArtikelAmazonPreise(ArtikelKey artikelKey);

        IEnumerable<ArtikelEbayPreisDto> GetArtikelEbayPreise(ArtikelKey artikelKey);

        ArtikelHoverInformationDto GetArtikelHoverInformation(ArtikelKey artikelKey);
    }
}
