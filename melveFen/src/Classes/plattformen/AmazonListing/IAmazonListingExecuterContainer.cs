/*
 * Resolves an IAmazonListingExecuter instance for callers that hold only this container.
 */
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IAmazonListingExecuterContainer
    {
        IAmazonListingExecuter Resolve();
    }
}
