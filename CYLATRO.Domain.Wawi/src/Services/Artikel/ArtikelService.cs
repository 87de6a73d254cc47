namespace CYLATRO.Domain.Wawi.Services.Artikel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYLATRO.Data.Contracts.Gateways.Artikel;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Artikel;
    using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
    using CYLATRO.Domain.Contracts.Services.Artikel;
    using CYLATRO.Domain.Contracts.Services.CommonSelectors;
    using CYLATRO.Domain.Contracts.Services.Shop;
    using CYLATRO.Shared.Extensions;
    using CYLATRO.Shared.TransferObject.Identity;

    /// <summary>
    /// The domain service for artikel actions.
    /// </summary>
    internal class ArtikelService : DomainServiceBase, IArtikelService
    {
        private const int ShopTypWawi = 0;
        private readonly IArtikelDataGateway _artikelDataGateway;
        private readonly ICommonSelectorService _commonSelectorService;
        private readonly IShopService _shopService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArtikelService"/> class.
        /// </summary>
        /// <param name="artikelDataGateway">The artikel data gateway.</param>
        /// <param name="commonSelectorService">The common selector service.</param>
        /// <param name="shopService">The shop service.</param>
        public ArtikelService(IArtikelDataGateway artikelDataGateway, ICommonSelectorService commonSelectorService, IShopService shopService)
        {
            this._artikelDataGateway = artikelDataGateway;
            this._commonSelectorService = commonSelectorService;
            this._shopService = shopService;
        }

        /// <summary>
        /// Creates the artikel webshop URI.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <param name="webServerUrl">The web server URL.</param>
        /// <returns>
        /// Returns an uri for the article detail page if the page url is not null.
        /// </returns>
        private static Uri CreateArtikelWebshopUri(ArtikelKey artikelKey, string webServerUrl)
        {
            if (string.IsNullOrEmpty(webServerUrl))
            {
                return null;
            }

            string validWebServerUrlEnding = webServerUrl;
            if (webServerUrl.Last() != '/')
            {
                validWebServerUrlEnding = string.Format("{0}{1}", webServerUrl, '/');
            }

            var artikelUrl = string.Format("{0}{1}{2}", validWebServerUrlEnding, "index.php?a=", artikelKey.kArtikel);

            Uri returnValue;
            // Only absolute URIs are accepted; a server URL without a scheme or one that does
            // not parse returns null.
            if (!Uri.TryCreate(artikelUrl, UriKind.Absolute, out returnValue))
            {
                return null;
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the allowed artikel actions.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <returns>Returns the instance for determining the allowed actions for a single artikel.</returns>
        public IArtikelAllowedActionsResolver GetAllowedArtikelActions(ArtikelKey artikelKey)
        {
            // A null or unsaved key gets the shared resolver that allows nothing, without querying
            // the gateway.
            if (artikelKey == null || artikelKey.IsNew())
            {
                return ArtikelAllowedActionsResolver.NoArtikelActionsAllowed;
            }

            // Yields null if the gateway returns no typ data for the key.
            return this.GetAllowedArtikelActions(artikelKey.Yield().ToList()).FirstOrDefault();
        }

        /// <summary>
        /// Gets the allowed artikel actions.
        /// </summary>
        /// <param name="artikelKeys">The artikel keys.</param>
        /// <returns>Returns the instance for determining the allowed actions for multiple artikel.</returns>
        public List<IArtikelAllowedActionsResolver> GetAllowedArtikelActions(List<ArtikelKey> artikelKeys)
        {
            if (artikelKeys.IsNullOrEmpty())
            {
                return Enumerable.Empty<IArtikelAllowedActionsResolver>().ToList();
            }

            // get artikel ArtikelTypEnums.
            var artikelInfoResponse = this._artikelDataGateway.GetMultipleArtikelTypData(artikelKeys);

            // ExistAnyShop is called once per artikel inside the projection, so a batch of n keys
            // queries it n times.
            var result = artikelInfoResponse.Select(typ => new ArtikelAllowedActionsResolver(typ, this._shopService.ExistAnyShop())).Cast<IArtikelAllowedActionsResolver>().ToList();
            return result;
        }

        /// <summary>
        /// Gets the shops for an artikel.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <returns>
        /// A list of <see cref="CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopDto" />.
        /// </returns>
        public IEnumerable<ShopDto> GetArtikelShops(ArtikelKey artikelKey)
        {
            var shopKeysForArtikel = this._artikelDataGateway.GetShopKeysForArtikel(artikelKey);
            // Only shops both linked to the artikel and returned as available are kept; the filter
            // runs lazily when the result is enumerated.
            return this._commonSelectorService.GetAvailableShops().Where(x => shopKeysForArtikel.Contains(x.ShopKey));
        }

        /// <summary>
        /// Gets the artikel shop uris.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <param name="shopTyp">The shop typ.</param>
        /// <returns>
        /// An enumeration of URIs for the given artikel.
        /// </returns>
        private IEnumerable<Uri> InternalGetArtikelShopUris(ArtikelKey artikelKey, int shopTyp = -1)
        {
            var artikelShops = this.GetArtikelShops(artikelKey);

            IEnumerable<string> shopWebServerUrls;
            // Any negative shopTyp means no filter by typ; zero or above keeps only shops of
            // exactly that typ.
            if (shopTyp <= -1)
            {
                shopWebServerUrls = artikelShops.Select(x => x.WebserverUrl);
            }
            else
            {
                shopWebServerUrls = artikelShops.Where(shop => shop.ShopTyp == shopTyp).Select(x => x.WebserverUrl);
            }

            // This is an iterator, so the gateway and shop queries run only when the caller
            // enumerates, and again on each enumeration.
            foreach (var webserverUrl in shopWebServerUrls)
            {
                var detailPage = CreateArtikelWebshopUri(artikelKey, webserverUrl);
                // Shops with an empty or unparsable web server URL are skipped rather than
                // yielding null.
                if (detailPage != null)
                {
                    yield return detailPage;
                }
            }
        }

        /// <summary>
        /// Gets the artikel shop uris.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <returns>
        /// An enumeration of URIs for the given artikel.
        /// </returns>
        public IEnumerable<Uri> GetArtikelShopUris(ArtikelKey artikelKey)
        {
            return this.InternalGetArtikelShopUris(artikelKey);
        }

        /// <summary>
        /// Gets the artikel wawi shop uris.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <returns>An enumeration of URIs to wawi shops for the given artikel.</returns>
        public IEnumerable<Uri> GetArtikelWawiShopUris(ArtikelKey artikelKey)
        {
            return this.InternalGetArtikelShopUris(artikelKey, ShopTypWawi);
        }

        /// <summary>
        /// Gets the artikel bezeichnung.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <param name="spracheKey">The sprache key.</param>
        /// <returns>
        /// Returns the bezeichnung of an artikel or an empty string if something fails.
        /// </returns>
        public string GetArtikelBezeichnung(ArtikelKey artikelKey, SpracheKey spracheKey)
        {
            // Null or unsaved keys return an empty string without reaching the gateway.
            if (IdentityKey.IsNullOrNew(artikelKey) == false)
            {
                return this._artikelDataGateway.GetArtikelBezeichnung(artikelKey, spracheKey);
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the artikel nummer.
        /// </summary>
        /// <param name="artikelKey">The artikel key.</param>
        /// <returns>
        /// Returns the artikelnummer of an artikel or an empty string if something fails.
        /// </returns>
        public string GetArtikelNummer(ArtikelKey artikelKey)
        {
            if (IdentityKey.IsNullOrNew(artikelKey) == false)
            {
                return this._artikelDataGateway.GetArtikelNummer(artikelKey);
            }

            return string.Empty;
        }

        /// <summary>
        /// Retrieves the list of uris to amazon articles.
        /// </summary>
        /// <param name="artikelKey">The Artikel key of the parent article.</param>
        /// <returns>The list of amazon uris or an empty list.</returns>
        public IEnumerable<Uri> GetAmazonAngebotUris(ArtikelKey artikelKey)
        {
            var artikelNummer = this.GetArtikelNummer(artikelKey);
            var resultList = new List<Uri>();

            // An empty artikelnummer means no gateway lookup and an empty list.
            if (!string.IsNullOrEmpty(artikelNummer))
            {
                var asins = this._artikelDataGateway.GetArtikelAmazonPlattformAsin(artikelNummer);
                foreach (var asin in asins)
                {
                    var uriString = string.Format("http://www.{0}/gp/product/{1}", asin.PlattformID, asin.Asin);
                    resultList.Add(new Uri(uriString));
                }
            }

            return resultList;
        }

        /// <summary>
        /// Gets multiple Seriennummer.
        /// </summary>
        /// <param name="artikelKeys">The artikel keys.</param>
        /// <returns>The artikel seriennummern, or an empty list</returns>
        public IEnumerable<ArtikelSeriennummerDto> GetSeriennummern(IEnumerable<ArtikelKey> artikelKeys)
        {
            return this._artikelDataGateway.GetSeriennummern(artikelKeys);
        }

        /// <summary>
        /// Gets multiple Variationen (attributes).
        /// </summary>
        /// <param name="artikelKeys">The artikel keys.</param>
        /// <returns>The attribute variations, or an empty list</returns>
        public IEnumerable<ArtikelVariationDto> GetVariationen(IEnumerable<ArtikelKey> artikelKeys)
        {
            return this._artikelDataGateway.GetVariationen(artikelKeys);
        }

        /// <summary>
        /// Detaches the article from its parent artikel.
        /// </summary>
        /// <param name="artikelKeys">The artikel keys.</param>
        public void VonVaterArtikelLoesen(IEnumerable<ArtikelKey> artikelKeys)
        {
            CodeGuard.ArgumentNotNull(() => artikelKeys);

            var artikelVariationskombinationenVaterartikelen = this._artikelDataGateway.GetArtikelVariationskombinationenVaterArtikel(artikelKeys);
            // Children are grouped by parent so the leftover check and flag reset run once per
            // parent after all its children are detached.
            foreach (var vaterArtikelen in artikelVariationskombinationenVaterartikelen.GroupBy(k => k.VaterArtikelKey))
            {
                // Store all keys to delete them later
                var artikelEigenschaftKombiWertKeys = new List<ArtikelEigenschaftKombiWertKey>();
                foreach (var vaterArtikel in vaterArtikelen)
                {
                    // Keys are collected first and deleted only after every child in the group no
                    // longer references them.
                    artikelEigenschaftKombiWertKeys.Add(vaterArtikel.ArtikelEigenschaftKombiWertKey);

                    // First set kategorien
                    this._artikelDataGateway.SetKategorienFromVaterartikel(vaterArtikel.VaterArtikelKey, vaterArtikel.ArtikelKey);

                    // Detach the artikel
                    vaterArtikel.VaterArtikelKey = ArtikelKey.Empty;
                    vaterArtikel.ArtikelEigenschaftKombiWertKey = ArtikelEigenschaftKombiWertKey.Empty;
                    this._artikelDataGateway.RemoveVaterArtikelAndEigenschaftKombiForKind(vaterArtikel);
                }

                // Delete the stored keys
                foreach (var artikelEigenschaftKombiWertKey in artikelEigenschaftKombiWertKeys.Distinct())
                {
                    this._artikelDataGateway.DeleteEigenschaftKombiWert(artikelEigenschaftKombiWertKey);
                }

                // Check if there are artikelen left in this group
                var remainingArtikelCount = this._artikelDataGateway.GetArtikelVariationskombinationenVaterArtikelByVaterArtikel(vaterArtikelen.Key);
                // The parent keeps its flag while any variation children remain, including ones
                // not passed in this call.
                if (!remainingArtikelCount.Any())
                {
                    // If not reset the vaterArtikel flag
                    var vaterArtikel = this._artikelDataGateway.GetVaterArtikel(vaterArtikelen.Key);
                    vaterArtikel.IstVaterArtikel = false;
                    this._artikelDataGateway.SetVaterArtikelFlag(vaterArtikel);
                }
            }
        }
    }
}
