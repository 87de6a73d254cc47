/*
 * Internal contract that edits an already existing IAmazonGroup and returns an int result.
 */
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.Classes.plattformen.AmazonListing
{
    internal interface IAmazonListingExistingGroupEditor
    {
        int EditExistingAmazonGroup(IAmazonGroup amazonGroup);
    }
}
