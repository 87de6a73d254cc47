/*
 * Sets SKU, name and description values of a group; the item type defaults to AmazonItemType.All.
 */
namespace melveFen.Classes.plattformen.AmazonListing {
    public interface IAmazonSkuNameAndDescriptionSetter {
        void SetValuesFor(IAmazonGroup amazonGroup, AmazonItemType amazonItemType = AmazonItemType.All);
    }
}
