using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Checks and sets the variation theme of a parent group against its article: a theme fits the father article when
    /// each of its variations is mapped to an Amazon variation of the theme and the theme has no other variation.
    /// </summary>
    public class VariationThemeManager : IVariationThemeManager
    {
        public const string VariationThemeId = "variation_theme";

        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;

        /// <param name="amazonItemMappingGateway">Not needed here: the theme is stored with the group's other values.</param>
        public VariationThemeManager(AmazonDatabaseGateway amazonDatabaseGateway, AmazonItemMappingGateway amazonItemMappingGateway)
        {
            _amazonDatabaseGateway = amazonDatabaseGateway;
        }

        /// <summary>
        /// Keeps the theme the group's item already holds where it fits the article, else takes the first valid theme
        /// that fits; none fitting leaves the field empty for the user.
        /// </summary>
        public void SetVariationTheme(IJallaZa parentArtikel, IAmazonGroup amazonGroup)
        {
            AmazonItem variationThemeItem = amazonGroup.GetItemWithId(VariationThemeId);
            if (variationThemeItem == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(variationThemeItem.Wert) || !IsVariationThemeComputable(parentArtikel, variationThemeItem))
            {
                variationThemeItem.Wert = amazonGroup.GetGueltigeWerteOfVariationTheme()
                    .Select(theme => theme.Key)
                    .FirstOrDefault(theme => IsVariationThemeComputable(parentArtikel, new AmazonItem { Id = VariationThemeId, Wert = theme })) ?? "";
            }
        }

        public bool IsVariationThemeComputable(IJallaZa parentArtikel, AmazonItem variationThemeItem)
        {
            if (string.IsNullOrEmpty(variationThemeItem.Wert) || HasArtikelNotMappedVariationseigenschaften(parentArtikel)
                || HasTooManyVariationseigenschaften(variationThemeItem, parentArtikel) || HasNotEnoughVariationseigenschaften(variationThemeItem, parentArtikel))
            {
                return false;
            }
            return _amazonDatabaseGateway.GetNotEmptyWawiVariationToAmazonMap().Values
                .All(amazonVariationKey => _amazonDatabaseGateway.HasVariationThemeMappingWithAmazonVariation(variationThemeItem.Wert, amazonVariationKey));
        }

        public List<string> GetNotMappedVariationseigenschaften(IJallaZa parentArtikel)
        {
            _amazonDatabaseGateway.SetVaterArtikelKey(parentArtikel.kArtikel);
            return _amazonDatabaseGateway.GetWawiVariationToAmazonMap().Where(pair => pair.Value == 0).Select(pair => pair.Key).ToList();
        }

        public bool HasTooManyVariationseigenschaften(AmazonItem variationThemeItem, IJallaZa parentArtikel)
        {
            return CountVariationseigenschaften(parentArtikel) > _amazonDatabaseGateway.GetNumberOfMappingsForVariationTheme(variationThemeItem.Wert);
        }

        public bool HasNotEnoughVariationseigenschaften(AmazonItem variationThemeItem, IJallaZa parentArtikel)
        {
            return CountVariationseigenschaften(parentArtikel) < _amazonDatabaseGateway.GetNumberOfMappingsForVariationTheme(variationThemeItem.Wert);
        }

        public bool HasArtikelNotMappedVariationseigenschaften(IJallaZa artikel)
        {
            return GetNotMappedVariationseigenschaften(artikel).Count > 0;
        }

        private int CountVariationseigenschaften(IJallaZa parentArtikel)
        {
            _amazonDatabaseGateway.SetVaterArtikelKey(parentArtikel.kArtikel);
            return _amazonDatabaseGateway.GetWawiVariationToAmazonMap().Count;
        }
    }
}
