/*
 * Database contract for the Amazon listing code. It covers account, platform and user lookups,
 * parent and child Artikel queries, Wawi-to-Amazon variation mappings, variation-theme mapping
 * counts, per-platform Artikel name and description, and Artikel lists for listing. Artikel and
 * platforms come back as interface types such as IJallaZa and ICylatroPlattform. Mappings are read
 * as dictionaries or lists of strings and written one pair at a time.
 */
using System.Collections.Generic;
using melveFen.Classes.plattformen.AmazonListing;
using prireTec.classes.Interfaces;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    public interface IAmazonDatabaseGateway
    {
        bool HasNoAmazonAccount();
        bool IsParentArtikel(int artikelKey);
        /// <summary>
        /// Returns nothing, so an implementation can only keep the given parent key as state for
        /// its later calls.
        /// </summary>
        void SetVaterArtikelKey(int parentKey);
        string GetItemIdToAddVariationValue(string variationName);
        /// <summary>
        /// Keys and values are both strings, and each value is tied to one child Artikel and one
        /// sprachePlattformKey.
        /// </summary>
        Dictionary<string, string> GetEigenschaftkombiWerteForChildArtikel(int artikelKey, int sprachePlattformKey);
        /// <summary>
        /// nur nicht leere Key.Values
        /// </summary>
        Dictionary<string, int> GetNotEmptyWawiVariationToAmazonMap();
        List<IAmazonVariationen> GetAmazonVariationsOfVariationTheme(string variationtheme);
        List<string> GetAmazonItemsToHide(string variationtheme);
        List<string> GetAllAmazonVariationAndMappedItems();
        /// <summary>
        /// Answers yes or no for an expected count, while GetNumberOfMappingsForVariationTheme
        /// returns the count itself.
        /// </summary>
        bool HasVariationThemeNumberOfMappings(int numberOfMappings, string variationTheme);
        bool HasVariationThemeMappingWithAmazonVariation(string variationTheme, int amazonVariationkey);
        int GetNumberOfMappingsForVariationTheme(string variationTheme);
        string GetArtikeldescriptionForPlattform(int artikelKey, int plattformKey);
        string GetArtikelnameForPlattform(int artikelKey, int plattformKey);
        /// <summary>
        /// The max argument bounds the request, so the list may hold fewer entries but is not meant
        /// to hold more.
        /// </summary>
        List<ArtikelForAmazon> GetArtikelWithStatusOne(int plattfomKey, int kUser, int max);
        /// <summary>
        /// Filters by the given item ids instead of by status; an empty itemIds sequence asks for
        /// no specific items.
        /// </summary>
        List<ArtikelForAmazon> GetArtikelWithAnyStatus(int plattfomKey, int kUser, IEnumerable<int> itemIds);
        IEnumerable<IMiroDex> GetActiveUsers();
        ICylatroPlattform GetPlattform(int plattformKey);
        string GetCArtNrFromArtikel(int artikelKey);
        string GetArtikelName(int artikelKey);
        IJallaZa GetArtikel(int artikelKey);
        IEnumerable<IJallaZa> GetChildartikelFindByVaterArtikel(int vaterArtikelkey);
        IEnumerable<ICylatroPlattform> GetSupportedPlatfformsForUser(IMiroDex selectedAmazonKonto);
        /// <summary>
        /// Check with this before AddWawiToAmazonVariationMapping if duplicate pairs must be
        /// avoided.
        /// </summary>
        bool IsWawiMappedToAmazonVariation(string wawiVariation, int amazonVariationenKey);
        void AddWawiToAmazonVariationMapping(string wawiVariation, int amazonVariationenKey);
        bool AnyIsTeilmengenArtikel(List<ArtikelKey> artikelKeys);
    }
}
