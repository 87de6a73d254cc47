/*
 * Builds the IAmazonGroup of a child Artikel from the parent group and parent Artikel. It also
 * resets a child group's variation information using the parent item's SKU value.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonChildgroupCreator
    {
        IAmazonGroup MakeAmazonChildgroup(IJallaZa childArtikel, IAmazonGroup parentAmazonGroup, IJallaZa parentArtikel);
        void ResetVariationsInformationenOfChild(IAmazonGroup childAmazonGroup, string parentItemSkuWert, IJallaZa parentArtikel);
    }
}
