namespace CYLATRO.Domain.Wawi.Services.ArtikelVerwaltung
{
    using System.Collections.Generic;
    using System.Linq;

    using CYLATRO.Data.Contracts.Gateways.Kategorie;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
    using CYLATRO.Domain.Contracts.Services.ArtikelVerwaltung;
    using CYLATRO.Domain.Contracts.Services.Base;
    using CYLATRO.Shared.Extensions;

    /// <summary>
    ///     This is the standard implementation of the IKategorieService.
    /// </summary>
    internal class KategorieService : DomainServiceBase, IKategorieService
    {
        /// <summary>
        ///     The kategorie data gateway.
        /// </summary>
        private readonly IKategorieDataGateway _kategorieDataGateway;

        /// <summary>
        ///     Initializes a new instance of the <see cref="KategorieService"/> class.
        /// </summary>
        /// <param name="kdg">
        ///     An instance of a KategorieDataGateway.
        /// </param>
        public KategorieService(IKategorieDataGateway kdg)
        {
            this._kategorieDataGateway = kdg;
        }

        /// <summary>
        ///     Gets the first level wawi kategorie items.
        /// </summary>
        /// <returns>A wawi kategorie</returns>
        public List<KategorieDto> GetFirstLevelKategorieTreeItems()
        {
            // The first level is defined as the direct children of the wawi root kategorie, so the
            // root itself is never part of the result.
            return this.GetDirectChildKategorieTreeItems(KategorieKey.WawiWurzelKategorie.Yield());
        }

        /// <summary>
        /// Gets the direct child kategorie tree items.
        /// </summary>
        /// <param name="kategorieKey">The kategorie key.</param>
        /// <returns>
        /// The list of the fetched <see cref="KategorieDto" />.
        /// </returns>
        public List<KategorieDto> GetDirectChildKategorieTreeItems(KategorieKey kategorieKey)
        {
            return this.GetDirectChildKategorieTreeItems(kategorieKey.Yield());
        }

        /// <summary>
        /// Gets the direct child kategorie tree items.
        /// </summary>
        /// <param name="kategorieKeys">The kategorie keys.</param>
        /// <returns>
        /// The list of the fetched <see cref="KategorieDto" />.
        /// </returns>
        public List<KategorieDto> GetDirectChildKategorieTreeItems(IEnumerable<KategorieKey> kategorieKeys)
        {
            return this._kategorieDataGateway.GetDirectChildKategorieTreeItems(kategorieKeys);
        }

        /// <summary>
        ///     Gets all wawi kategorie strucuture items.
        /// </summary>
        /// <returns>A list of wawi kategorien</returns>
        public List<KategorieDto> GetKategorieTreeItemsAll()
        {
            return this._kategorieDataGateway.GetKategorieTreeItemsAll();
        }

        /// <summary>
        /// Gets the kategorie tree items by shop.
        /// </summary>
        /// <param name="shopKey">The shop key.</param>
        /// <returns>
        /// The list of the fetched <see cref="KategorieDto" />.
        /// </returns>
        public List<KategorieDto> GetKategorieTreeItemsByShop(ShopKey shopKey)
        {
            return this._kategorieDataGateway.GetKategorieTreeItemsByShop(shopKey);
        }

        /// <summary>
        /// Gets the kategorie tree items by keys.
        /// </summary>
        /// <param name="kategorieKeys">The kategorie keys.</param>
        /// <returns>
        /// The list of the fetched <see cref="KategorieDto" />.
        /// </returns>
        public List<KategorieDto> GetKategorieTreeItemsByKeys(IEnumerable<KategorieKey> kategorieKeys)
        {
            // The gateway takes a list, so the keys are materialized once here; an empty input
            // yields whatever the gateway returns for no keys.
            return this._kategorieDataGateway.GetKategorieTreeItemsByKey(kategorieKeys.ToList());
        }

        /// <summary>
        /// Gets the recursive child kategorie keys.
        /// </summary>
        /// <param name="kategorieKeys">The kategorie keys for which the child kategorie keys should be returned.</param>
        /// <returns>
        /// A list of the fetched <see cref="KategorieKey" />.
        /// </returns>
        public List<KategorieKey> GetRecursiveChildKategorieKeys(IEnumerable<KategorieKey> kategorieKeys)
        {
            // When the root is among the requested keys every kategorie is a descendant, so all
            // keys are fetched at once instead of walking the tree; the other requested keys are
            // then covered too.
            if (kategorieKeys.Contains(KategorieKey.WawiWurzelKategorie))
            {
                return this._kategorieDataGateway.GetAllKategorieKeys();
            }

            return this._kategorieDataGateway.GetRecursiveChildKategorieKeys(kategorieKeys);
        }

        /// <summary>
        /// Gets a kategorie by key.
        /// </summary>
        /// <param name="kategorieKey">The kategorie key.</param>
        /// <returns>
        /// The kategorie item.
        /// </returns>
        /// <remarks>
        /// Returns by default an unset kategorie.
        /// </remarks>
        public KategorieDto GetSingleKategorieByKey(KategorieKey kategorieKey)
        {
            // Yields null when the key matches no kategorie, so callers must check the result.
            return this.GetKategorieTreeItemsByKeys(new[] { kategorieKey }).FirstOrDefault();
        }

        /// <summary>
        /// Gets the shop wurzel kategorien.
        /// </summary>
        /// <returns>
        /// The <see cref="KategorieKey" />.
        /// </returns>
        public IEnumerable<KategorieKey> GetShopWurzelKategorien()
        {
            return this._kategorieDataGateway.GetShopWurzelKategorien();
        }

        /// <summary>
        /// Sets the parent kategorie.
        /// </summary>
        /// <param name="changingKategorieKeys">The changing kategorie keys.</param>
        /// <param name="newParentKategorieKey">The new parent kategorie key.</param>
        /// <returns>
        /// The updating result.
        /// </returns>
        public ServiceResponse<bool> SetParentKategorie(IEnumerable<KategorieKey> changingKategorieKeys, KategorieKey newParentKategorieKey)
        {
            // Shop root kategorien are filtered out so they are never moved under another parent.
            var shopWurzelKategorien = this._kategorieDataGateway.GetShopWurzelKategorien();
            // Except also removes duplicate keys, so each kategorie is reparented at most once.
            var keysWithoutEntryKategorien = changingKategorieKeys.Except(shopWurzelKategorien).ToList();

            foreach (var changingKategorieKey in keysWithoutEntryKategorien)
            {
                this._kategorieDataGateway.SetNewParentKategorie(changingKategorieKey, newParentKategorieKey);
            }

            // The response is always true; keys that were skipped as shop roots are not reported.
            return new ServiceResponse<bool>(true);
        }

        /// <summary>
        ///     Determines whether any artikel is set for the specified kategorie key.
        /// </summary>
        /// <param name="kategorieKey">The kategorie key.</param>
        /// <returns><c>True</c> if any are set; otherwise <c>false</c></returns>
        public bool HasArtikel(KategorieKey kategorieKey)
        {
            // A null key short-circuits to false without reaching the gateway.
            return (kategorieKey != null) && this._kategorieDataGateway.HasArtikel(kategorieKey);
        }
    }
}
