/*
 * Writes variation information for the bound child using the parent SKU value and parent Artikel.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonVariationInformationsSetter
    {
        void SetVariationsInformationen(string parentItemSkuWert, IJallaZa parentArtikel);

    }
}
