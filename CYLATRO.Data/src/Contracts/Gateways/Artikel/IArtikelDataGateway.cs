/*
 * Declares data access around ArtikelKey. It has single-key reads for shop keys, for a Bezeichnung
 * in a given SpracheKey and for the Nummer, and batch reads over many keys for type data,
 * Seriennummern, Variationen and Vaterartikel combinations, plus writes that return nothing.
 * GetArtikelAmazonPlattformAsin is the one read keyed by an Artikelnummer string, the type
 * GetArtikelNummer returns.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Artikel;

namespace CYLATRO.Data.Contracts.Gateways.Artikel
{
    public interface IArtikelDataGateway
    {
        IEnumerable<ArtikelInfoDto> GetMultipleArtikelTypData(List<ArtikelKey> artikelKeys);

        IEnumerable<ShopKey> GetShopKeysForArtikel(ArtikelKey artikelKey);

        string GetArtikelBezeichnung(ArtikelKey artikelKey, SpracheKey spracheKey);

        string GetArtikelNummer(ArtikelKey artikelKey);

        IEnumerable<ArtikelAmazonAsinDto> GetArtikelAmazonPlattformAsin(string artikelNummer);

        IEnumerable<ArtikelSeriennummerDto> GetSeriennummern(IEnumerable<ArtikelKey> artikelKeys);

        IEnumerable<ArtikelVariationDto> GetVariationen(IEnumerable<ArtikelKey> artikelKeys);

        IEnumerable<ArtikelVaterArtikelDto> GetArtikelVariationskombinationenVaterArtikel(IEnumerable<ArtikelKey> artikelKeys);

        void SetKategorienFromVaterartikel(ArtikelKey vaterArtikelKey, ArtikelKey artikelKey);

        /// <summary>
        /// Takes the whole ArtikelVaterArtikelDto, the type the Vaterartikel reads return, rather
        /// than a key.
        /// </summary>
        void RemoveVaterArtikelAndEigenschaftKombiForKind(ArtikelVaterArtikelDto vaterArtikel);

        void DeleteEigenschaftKombiWert(ArtikelEigenschaftKombiWertKey artikelEigenschaftKombiWertKey);

        IEnumerable<ArtikelVaterArtikelDto> GetArtikelVariationskombinationenVaterArtikelByVaterArtikel(ArtikelKey vaterArtikelKey);

        ArtikelVaterArtikelDto GetVaterArtikel(ArtikelKey vaterArtikelKey);

        void SetVaterArtikelFlag(ArtikelVaterArtikelDto vaterArtikel);
    }
}
