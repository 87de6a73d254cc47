/*
 * Creates an IAmazonVariationInformationsSetter bound to one child group and its child Artikel.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonVariationInformationSetterFactory
    {
        IAmazonVariationInformationsSetter CreateWith(IAmazonGroup childAmazonGroup, IJallaZa childArtikel);
    }
}
