/*
 * Internal factory binding an IAmazonListingBasisFormModifier to one IAmazonGroup.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    internal interface IAmazonListingBasisFormModifierFactory
    {
        IAmazonListingBasisFormModifier CreateWith(IAmazonGroup amazonGroup);
    }
}
