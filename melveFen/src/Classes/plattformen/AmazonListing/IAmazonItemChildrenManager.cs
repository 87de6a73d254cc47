/*
 * Creates Amazon items for the children of a parent group and Artikel, and deletes a parent item's
 * children, optionally passing an old group key.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonItemChildrenManager
    {
        void CreateAmazonItemsForChildren(IAmazonGroup amazonParentgroup, IJallaZa parentArtikel);
        void DeleteAmazonChildrenOfParentItem(int parentItemKey, int oldGroupKey = 0);
    }
}
