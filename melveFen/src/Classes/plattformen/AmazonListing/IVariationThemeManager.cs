/*
 * Checks and sets the Amazon variation theme of a parent Artikel. It sets the theme on a group and
 * tells whether it can be computed from the parent's Variationseigenschaften. It also lists
 * unmapped Variationseigenschaften and checks whether there are too many or too few for the
 * variation theme item.
 */
using System.Collections.Generic;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IVariationThemeManager
    {
        void SetVariationTheme(IJallaZa parentArtikel, IAmazonGroup amazonGroup);
        bool IsVariationThemeComputable(IJallaZa parentArtikel, AmazonItem variationThemeItem);
        List<string> GetNotMappedVariationseigenschaften(IJallaZa parentArtikel);
        /// <summary>
        /// HasTooMany and HasNotEnough take the same two inputs, the variation theme item and the
        /// parent Artikel.
        /// </summary>
        bool HasTooManyVariationseigenschaften(AmazonItem variationThemeItem, IJallaZa parentArtikel);
        bool HasNotEnoughVariationseigenschaften(AmazonItem variationThemeItem, IJallaZa parentArtikel);
        bool HasArtikelNotMappedVariationseigenschaften(IJallaZa artikel);
    }
}
