/*
 * Domain service for single articles. It builds allowed-action resolvers for one or many keys and
 * looks up shops, shop and Amazon URIs, names and numbers. It also returns serial numbers and
 * variations, and it detaches articles from their parent article.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Artikel;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;

namespace CYLATRO.Domain.Contracts.Services.Artikel
{
    public interface IArtikelService : IDomainService
    {
        IArtikelAllowedActionsResolver GetAllowedArtikelActions(
            ArtikelKey artikelKey);

        /// <summary>
        /// Batch form of the single-key overload above, returning its resolvers as a List.
        /// </summary>
        List<IArtikelAllowedActionsResolver> GetAllowedArtikelActions(
            List<ArtikelKey> artikelKeys);

        IEnumerable<ShopDto> GetArtikelShops(ArtikelKey artikelKey);

        IEnumerable<Uri> GetArtikelShopUris(ArtikelKey artikelKey);

        IEnumerable<Uri> GetArtikelWawiShopUris(ArtikelKey artikelKey);

        /// <summary>
        /// The name lookup needs a SpracheKey, while GetArtikelNummer needs only the article key.
        /// </summary>
        String GetArtikelBezeichnung(ArtikelKey artikelKey, SpracheKey spracheKey);

        String GetArtikelNummer(ArtikelKey artikelKey);

        IEnumerable<Uri> GetAmazonAngebotUris(ArtikelKey artikelKey);

        IEnumerable<ArtikelSeriennummerDto> GetSeriennummern(IEnumerable<ArtikelKey> artikelKeys);

        IEnumerable<ArtikelVariationDto> GetVariationen(IEnumerable<ArtikelKey> artikelKeys);

        void VonVaterArtikelLoesen(IEnumerable<ArtikelKey> artikelKeys);
    }
}
