/*
 * Domain service behind article management views. It covers stock split into warehouse, order and
 * incoming views, suppliers and properties, and prices per sales channel. It also provides hover
 * details and moves or copies articles between categories. Most queries take one ArtikelKey and
 * return transfer objects.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace CYLATRO.Domain.Contracts.Services.ArtikelVerwaltung
{
    public interface IArtikelVerwaltungService : IDomainService
    {
        List<ArtikelLagerBestandDto> GetArtikelLagerBestand(ArtikelKey artikelKey);

        List<ArtikelAuftragBestandDto> GetArtikelAuftragBestand(ArtikelKey artikelKey);

        List<ArtikelZulaufBestandDto> GetArtikelZulaufBestand(ArtikelKey artikelKey);

        ArtikelBestandSummaryDto GetArtikelBestandSummary(ArtikelKey artikelKey);

        List<VerkaufsEinheitDto> GetVerkaufsEinheiten();

        List<ArtikelLieferantSummaryDto> GetArtikelLieferantSummary(ArtikelKey artikelKey);

        List<ArtikelEigenschaftDto> GetArtikelEigenschaften(ArtikelKey artikelKey, SpracheKey spracheKey);

        IEnumerable<ArtikelEbayVorlageDto> GetArtikelEbayVorlagen(ArtikelKey artikelKey);

        IEnumerable<ArtikelWawiPreisDto> GetArtikelWawiPreise(ArtikelKey artikelKey);

        /// <summary>
        /// Unlike the other price queries, this one is narrowed to a single shop by ShopKey.
        /// </summary>
        IEnumerable<ArtikelShopPreisDto> GetArtikelShopPreise(ArtikelKey artikelKey, ShopKey shopKey);

        IEnumerable<ArtikelAmazonPreisDto> GetAmazonArtikelPreise(ArtikelKey artikelKey);

        IEnumerable<ArtikelEbayPreisDto> GetArtikelEbayPreise(ArtikelKey artikelKey);

        IEnumerable<ArtikelKundenIndividuellerPreisDto> GetArtikelKundenIndividuellePreise(ArtikelKey artikelKey);

        ArtikelHoverInformationDto GetArtikelHoverInformation(ArtikelKey artikelKey);

        /// <summary>
        /// Copy and move each have two overloads: one names only the target category, the other
        /// also names the source category.
        /// </summary>
        void CopyArtikelToKategorie(List<ArtikelKey> artikelKeysToCopy, KategorieKey targetKategorieKey);

        /// <summary>
        /// Returns the article keys for a set of categories; whether child categories are included
        /// is left to the implementation.
        /// </summary>
        IEnumerable<ArtikelKey> GetArtikelKeys(IEnumerable<KategorieKey> kategorieKeys);

        void MoveArtikelToKategorie(List<ArtikelKey> artikelKeysToMove, KategorieKey sourceKategorieKey, KategorieKey targetKategorieKey);

        void MoveArtikelToKategorie(List<ArtikelKey> artikelKeysToMove, KategorieKey targetKategorieKey);

        void CopyArtikelToKategorie(List<ArtikelKey> artikelKeysToMove, KategorieKey sourceKategorieKey, KategorieKey targetKategorieKey);
    }
}
