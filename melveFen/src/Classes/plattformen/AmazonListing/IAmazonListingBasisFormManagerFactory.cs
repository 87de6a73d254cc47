/*
 * Creates an IAmazonListingBasisFormManager bound to one IAmazonGroup.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonListingBasisFormManagerFactory
    {
        IAmazonListingBasisFormManager CreateWith(IAmazonGroup amazonGroup);
    }
}
