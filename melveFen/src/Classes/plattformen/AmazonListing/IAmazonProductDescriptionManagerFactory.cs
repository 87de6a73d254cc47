/*
 * Creates an IAmazonProductDescriptionManager bound to one IAmazonGroup.
 */
namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonProductDescriptionManagerFactory
    {
        IAmazonProductDescriptionManager CreateWith(IAmazonGroup amazonGroup);
    }
}
